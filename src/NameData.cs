/*
 * Pairs the game's own Japanese and English name keys with the real-world names they stand for, as
 * static data with no methods. Six string constants hold fixed review and news keys. Seven NameRow
 * arrays cover consoles, hardware makers, staff, outsourced staff, award companies, award titles
 * and one CPU part. Two pairs of index-matched string arrays add extra English spellings that lead
 * to an existing real name. Each row passes, in order: a number, a JP key, a short JP form
 * (non-empty only in Staff), an English key (null where none is given), the real name, a short
 * real name (Staff and Outsourcing only) and a note.
 */
namespace GDSRealWorldOverhaul
{
    /// <summary>
    /// Roster of the game's own text keys (Japanese and English parody names) paired with
    /// the real-world names they stand for.
    /// </summary>
    public static class NameData
    {
        /// <summary>
        /// The two review header keys spell the same word, this one in full-width katakana and the
        /// next in half-width katakana. C# string equality and Contains compare code units, so text
        /// written in one form never equals or contains the other. Anything that must catch both
        /// spellings has to test each constant. Keep the characters exactly as typed: Unicode
        /// compatibility normalisation (NFKC) turns half-width katakana into full-width, which
        /// would make the two constants equal.
        /// </summary>
        public const string Key_ReviewHeaderA = "雑誌レビュー";
        /// <summary>
        /// Half-width katakana writes a voiced letter as a base letter plus a separate sound mark.
        /// That makes this key 7 chars long, against 6 for the full-width key above: the one voiced
        /// letter in the middle takes two chars here. Offsets or lengths taken from one form
        /// therefore cannot be reused on the other. The console JP keys and many staff JP keys
        /// below use the same half-width style, so the same rule holds for them.
        /// </summary>
        public const string Key_ReviewHeaderB = "雑誌ﾚﾋﾞｭｰ";
        /// <summary>
        /// Removing the trailing space would make this string identical to Key_NewsMagazine,
        /// leaving two constants with one value. Key_NewsMagazine is a prefix of this key, so any
        /// StartsWith or Contains test for the bare name also succeeds on text holding this one. A
        /// check that must tell them apart has to try this longer key first. Text that runs
        /// straight from the magazine name into another word with no space, as
        /// Key_NewsMagazineLatest does, never contains this key.
        /// </summary>
        public const string Key_NewsMagazineTrail = "ピコゲーマガジン ";   // "Pico Game Magazine " (trailing space)
        /// <summary>
        /// This key is Key_NewsMagazine followed directly by a suffix with no space, so it contains
        /// the bare name but not Key_NewsMagazineTrail. It is the longest of the three magazine
        /// keys. If these keys are replaced one after another in the same string, replacing the
        /// bare name before this key rewrites its opening characters, and this key can no longer
        /// match. Try it before Key_NewsMagazine in any such sequence.
        /// </summary>
        public const string Key_NewsMagazineLatest = "ピコゲーマガジン最新号";
        /// <summary>
        /// This is the shortest of the three magazine keys and a prefix of both others. Example:
        /// take text equal to Key_NewsMagazineLatest. Contains with this constant gives true, with
        /// Key_NewsMagazineTrail gives false because the space is missing, and with
        /// Key_NewsMagazineLatest gives true. A test against this key alone therefore cannot tell
        /// which of the three forms the text held.
        /// </summary>
        public const string Key_NewsMagazine = "ピコゲーマガジン";
        /// <summary>
        /// This key shares no characters in sequence with the magazine keys: neither contains the
        /// other, and neither is a prefix of the other. Tests on it and on them never overlap, so
        /// its position relative to them in any matching order does not change a result.
        /// </summary>
        public const string Key_KairoNews = "カイロニュース";

        // ------------------------------------------------------------------
        // 1) CONSOLES. The JP key is mapped as well, so JP-named entries show
        //    the real name too.
        // ------------------------------------------------------------------
        public static readonly NameRow[] Consoles = new NameRow[]
        {
            new NameRow(0,  "ﾊﾟｿｺﾝｹﾞｰﾑ",        null, "PC Game",     "PC Game",       null, "Generic PC platform - already real; kept as-is (maps JP key so JP saves show English too)."),
            new NameRow(1,  "ﾏｲｸﾛﾝ-SX",        null, "Microx SX",   "MSX",           null, "Parody of the MSX home-computer standard (Microsoft/ASCII)."),
            new NameRow(2,  "ｳﾙﾄﾗﾄﾞﾗｲﾌﾞ",      null, "Exodus",      "Sega Genesis",  null, "Parody of the Sega Mega Drive / Genesis."),
            new NameRow(3,  "ﾌｧﾐｵﾝ",            null, "IES",         "NES",           null, "Parody of the Nintendo Entertainment System (Famicom)."),
            new NameRow(4,  "ｽｰﾊﾟｰﾌｧﾐｵﾝ",      null, "Super IES",   "Super NES",     null, "Parody of the Super Nintendo (Super Famicom)."),
            new NameRow(5,  "ﾌﾟﾚｽﾃｰﾀｽ",        null, "PlayStatus",  "PlayStation",   null, "Parody of the Sony PlayStation."),
            new NameRow(6,  "ｾﾀｶﾞﾔﾀｰﾝ",         null, "Uranus",      "Sega Saturn",   null, "Parody of the Sega Saturn (Uranus/Saturn planet pun)."),
            new NameRow(7,  "ﾌﾟﾚﾃﾞｨｱﾝ",        null, "Playdion",    "Playdia",       null, "Parody of the Bandai Playdia."),
            new NameRow(8,  "ﾌﾟﾚｽﾃｰﾀｽ2",       null, "PlayStatus 2","PlayStation 2", null, "Parody of the Sony PlayStation 2."),
            new NameRow(9,  "ﾗﾎﾞﾘｭｰｼｭﾝ",       null, "Whoops",      "Wii",           null, "Parody of the Nintendo Wii ('Revolution' codename in JP)."),
            new NameRow(10, "ﾏｲｸﾛｯｸｽ480",      null, "Microx 480",  "Xbox 360",      null, "Parody of the Microsoft Xbox 360."),
            new NameRow(11, "ｳﾝﾃﾝﾀｳﾝｽﾞ",       null, "Game-Box",    "GameCube",      null, "Parody of the Nintendo GameCube."),
            new NameRow(12, "ﾌﾟﾚｲﾎﾟｯﾎﾟX",       null, "Play Popo X", "PlayStation 3", null, "Parody of the Sony PlayStation 3."),
            new NameRow(13, "ﾊｰﾎﾟﾄﾞﾗｲﾌﾞ",       null, "Harpo Drive", "Dreamcast",     null, "Parody of the Sega Dreamcast."),
            new NameRow(14, "PCC-FQX",           null, "PCC-FQX",     "PC-FX",         null, "Parody of the NEC PC-FX."),
            new NameRow(15, "ぴゅう五郎",         null, null,          "Tomy Tutor",    null, "Hidden console (JP 'Pyuu-Goro'), parody of the Tomy Pyuuta / Tomy Tutor. English parody name unknown - JP key mapped; add your own English key in the overrides file if needed."),
            new NameRow(16, "ﾈｵﾝｼﾞｵﾝ",          null, "NEOGEON",     "Neo Geo",       null, "Parody of the SNK Neo Geo."),
            new NameRow(17, "ﾊﾞｰﾁｬﾒｶﾞﾈ",        null, "Virtual Kid", "Virtual Boy",   null, "Parody of the Nintendo Virtual Boy."),
            new NameRow(18, "ｹﾞｰﾑﾎﾞｰﾔ",          null, "Game Kid",    "Game Boy",      null, "Parody of the Nintendo Game Boy."),
            new NameRow(19, "ﾎﾟｹｯﾄｷﾞｱ",         null, "Play Gear",   "Game Gear",     null, "Parody of the Sega Game Gear."),
            new NameRow(20, "ﾜｰﾙﾄﾞｽｵﾝ",          null, "Game Swan",   "WonderSwan",    null, "Parody of the Bandai WonderSwan."),
            new NameRow(21, "ﾌﾟﾚｽﾎﾟｹｯﾄ",        null, "Mini Status", "PSP",           null, "Parody of the Sony PSP."),
            new NameRow(22, "ｳﾃﾝﾄﾞｳDM",         null, "Intendro DM", "Nintendo DS",   null, "Parody of the Nintendo DS."),
            new NameRow(23, "ｵｼﾘｰﾇPOKET",       null, "GameJohn",    "N-Gage",        null, "Joke handheld ('Oshiriinu Poket' = butt pocket / GameJohn = toilet). Mapped to Nokia N-Gage, gaming's favorite joke handheld. Fully editable."),
            new NameRow(24, "ｵﾎﾟﾁｭﾆﾃｨ512",       null, "Jupiter 512", "Atari Jaguar",  null, "Joke console ('Opportunity 512'). Mapped to the Atari Jaguar (planet/cat pun tier). Fully editable."),
        };
        // Additional English keys mapped to the same real names
        public static readonly string[] ConsoleEnAliases = { "NEONGEON" };
        /// <summary>
        /// Paired with ConsoleEnAliases by index: entry i here is the real name for alias i. Both
        /// arrays must keep the same length and order, and an alias added without a target at the
        /// same index is left unpaired. The one target repeats, character for character, the
        /// real-name value of Consoles row 16. The one alias differs from that row's English key by
        /// a single extra letter, so an exact compare against the row's key would not find it.
        /// Consoles rows are numbered 0 to 24 in array order, so Consoles[i] carries number i.
        /// Makers runs 1 to 6, so Makers[i] carries i + 1.
        /// </summary>
        public static readonly string[] ConsoleEnAliasTargets = { "Neo Geo" };

        // ------------------------------------------------------------------
        // 2) MAKERS - hardware vendors.
        // ------------------------------------------------------------------
        public static readonly NameRow[] Makers = new NameRow[]
        {
            new NameRow(1, "雨天堂",     null, "Intendro",   "Nintendo", null, "Parody of Nintendo."),
            new NameRow(2, "セタガヤ",    null, "Senga",      "Sega",     null, "Parody of Sega."),
            new NameRow(3, "ソヌィ",     null, "Sonny",      "Sony",     null, "Parody of Sony."),
            new NameRow(4, "ﾏｲﾛﾌｰﾄ",    null, "Microx",     "Microsoft",null, "Parody of Microsoft."),
            new NameRow(5, "ニポン",     null, "Nipon",      "NEC",      null, "Amalgam parody (NEC/SNK/Bandai hardware era). Default: NEC (PC-FX slot). Editable."),
            new NameRow(6, "ｶﾛｲｿﾌﾄ",    null, "Karoi Soft", "Kairosoft",null, "Kairosoft's own in-game alias - mapped to the real Kairosoft."),
        };

        // ------------------------------------------------------------------
        // 3) ORIGINAL STAFF (in-house hires).
        // ------------------------------------------------------------------
        public static readonly NameRow[] Staff = new NameRow[]
        {
            new NameRow(1,   "井上こうぞう",   "井上", "John Gameson",     "John Romero",       "Romero",    "Starter coder. Real-world pick: John Romero (DOOM/Quake co-creator)."),
            new NameRow(2,   "森田かずお",     "森田", "Newb Ownerton",    "Markus Persson",    "Notch",     "Starter staffer. Real-world pick: Markus 'Notch' Persson (Minecraft)."),
            new NameRow(3,   "宮沢はやと",     "宮沢", "S. Presso",        "Sid Meier",         "Sid",       "'S.' initial kept meaningful: Sid Meier (Civilization)."),
            new NameRow(4,   "永下ひろみ",     "永下", "Dee Coder",        "John Carmack",      "Carmack",   "'Dee Coder' = the coder. Real-world pick: John Carmack, the coder."),
            new NameRow(5,   "加藤三木助",     "加藤", "Sam Ulation",      "Will Wright",       "Wright",    "'Sam Ulation' = simulation. Real-world pick: Will Wright (SimCity/The Sims)."),
            new NameRow(6,   "三段腹へるお",   "三段", "Biggs Porkins",    "George Lucas",      "Lucas",     "Biggs & Porkins are Star Wars pilots. Real-world pick: George Lucas."),
            new NameRow(7,   "松山ちさと",     "松山", "Ann Deroid",       "Andy Rubin",        "Rubin",     "'Ann Deroid' = Android. Real-world pick: Andy Rubin (Android creator). JP flavor: perfect pitch."),
            new NameRow(8,   "ビルゲイ子",     "ビル", "Gilly Bates",      "Bill Gates",        "Gates",     "Direct parody of Bill Gates (JP memo: top of class at 'Halbard' = Harvard)."),
            new NameRow(9,   "宮村みちこ",     "宮村", "Amy Less",         "Amy Hennig",        "Hennig",    "Kept the 'Amy'. Real-world pick: Amy Hennig (Uncharted writer/director)."),
            new NameRow(10,  "桃山モモコ",     "桃山", "Callie Fornia",    "Roberta Williams",  "Roberta",   "'Callie Fornia' = California. Real-world pick: Roberta Williams (Sierra On-Line, California)."),
            new NameRow(11,  "角川かどみ",     "角川", "Holly Cow",        "Rhianna Pratchett", "Rhianna",   "Writer-type staffer. Real-world pick: Rhianna Pratchett (game writer)."),
            new NameRow(12,  "杏仁なみこ",     "杏仁", "Lady Googoo",      "Lady Gaga",         "Gaga",      "Direct parody of Lady Gaga (JP: piano since childhood)."),
            new NameRow(13,  "鳥谷あきを",     "鳥谷", "Chuck Shultz",     "Charles Schulz",    "Schulz",    "Direct parody of Charles Schulz (JP memo: ex-manga artist)."),
            new NameRow(14,  "猿元ﾌﾘﾄﾞﾘｯﾋ",    "猿元", "Vincent Vangoo",   "Vincent van Gogh",  "van Gogh",  "Direct parody of Vincent van Gogh."),
            new NameRow(15,  "桂こじろう",     "桂", "Abraham Malcolm",    "Abraham Lincoln",   "Lincoln",   "Direct parody of Abraham Lincoln."),
            new NameRow(16,  "秋みかん",        "秋", "Clementine Jones",   "Yoko Shimomura",    "Shimomura", "JP 'Aki Mikan' (mandarin = clementine). Sound-focused staffer -> Yoko Shimomura (Kingdom Hearts composer)."),
            new NameRow(17,  "ﾏﾘﾘﾝ ｼｬﾎﾟﾗﾜ",   "ﾏﾘﾘﾝ", "Marla Sharpovich",  "Maria Sharapova",   "Sharapova", "Direct parody of Maria Sharapova (JP memo: loves tennis games)."),
            new NameRow(18,  "堀田雄三",        "堀田", "Shigeto Minamoto", "Shigeru Miyamoto",  "Miyamoto",  "Direct parody of Shigeru Miyamoto."),
            new NameRow(19,  "梶山奈保",        "梶山", "Shirley Ugest",    "Jane Jensen",       "Jensen",    "'Shirley, you jest'. Writer-tier staffer -> Jane Jensen (Gabriel Knight)."),
            new NameRow(21,  "ｶﾂﾔﾏﾘﾝ 3世",   "ｶﾂﾔﾏ", "Dave Lightman",    "Matthew Broderick", "Matthew",   "David Lightman = WarGames hacker, played by Matthew Broderick."),
            new NameRow(22,  "鼻ほじろう",      "鼻", "Bob Clockwatcher",   "Bob Gale",          "Gale",      "Kept the 'Bob'; real-world pick: Bob Gale (Back to the Future writer, time/clock pun)."),
            new NameRow(23,  "猫村みみこ",      "猫村", "Kitty Pawson",     "Katy Perry",        "Katy",      "JP 'Nekomura Mimiko' (cat). Sound superstar stats -> Katy Perry."),
            new NameRow(24,  "石森しょうた",    "石森", "Frank Biller",     "Frank Miller",      "Miller",    "Direct parody of Frank Miller (JP: Ishinomori homage, 600 manga pages/month)."),
            new NameRow(25,  "牧枝ふとし",      "牧枝", "Max Torque",       "Cliff Bleszinski",  "CliffyB",   "Muscle-car energy name -> Cliff 'CliffyB' Bleszinski (Gears of War, car guy)."),
            new NameRow(26,  "大島よしぢ",      "大島", "George Marlin",    "George Carlin",     "Carlin",    "Direct parody of George Carlin (JP: types in code listings from magazines)."),
            new NameRow(27,  "雪山ほの子",      "雪山", "Honey Sweety",     "Kim Swift",         "Swift",     "Sweet-themed name -> Kim Swift (Portal lead designer; 'Swift/Sweet')."),
            new NameRow(30,  "木下めぐこ",      "木下", "Jane Dough",       "Brenda Romero",     "Brenda",    "Jane/John Dough are siblings in-game -> the Romeros. Jane Dough = Brenda Romero (Wizardry, Train)."),
            new NameRow(31,  "木下としお",      "木下", "John Dough",       "Tim Sweeney",       "Sweeney",   "'Dough' = money -> Tim Sweeney (Epic Games). Sibling slot pairs with Brenda/John Romero theme."),
            new NameRow(33,  "沢上エリ子",      "沢上", "Charlize Theory",  "Charlize Theron",   "Theron",    "Direct parody of Charlize Theron (JP memo: 'not actually into games')."),
            new NameRow(34,  "神宮寺はるお",    "神宮", "Charles Royal",    "Peter Molyneux",    "Molyneux",  "Royalty-themed name -> Peter Molyneux, British 'god-game' royalty."),
            new NameRow(36,  "ガッデム乳山",    "ｶﾞﾃﾑ", "Bubbles Morgan",   "American McGee",    "McGee",     "Quirky showbiz name -> American McGee (Alice), gaming's most theatrical name."),
            new NameRow(38,  "中元工事",        "中元", "Donny Jepp",       "Johnny Depp",       "Depp",      "Direct parody of Johnny Depp (JP: trampoline Olympics gag)."),
            new NameRow(39,  "奥村サンタコ",    "奥村", "Sandy Claus",      "Satoru Iwata",      "Iwata",     "JP 'Okumura Santako' - loves giving kids presents. Tribute pick: Satoru Iwata, who spent his life giving players gifts. Editable if you prefer 'Santa Claus'."),
            new NameRow(41,  "ｴﾋﾞｰ･ﾁｬﾝ",     "ｴﾋﾞｰ", "Mindy Crawford",   "Cindy Crawford",    "Cindy",     "Direct parody of Cindy Crawford (JP: magazine model)."),
            new NameRow(42,  "ｽﾃｲﾌﾞｼﾞｮﾋﾞﾝ", "ｽﾃｲﾌ", "Stephen Jobson",   "Steve Jobs",        "Jobs",      "Direct parody of Steve Jobs (JP memo: worked at a US computer company)."),
            new NameRow(43,  "藤山ふじおA",     "藤山", "Walt Sidney",      "Walt Disney",       "Disney",    "Direct parody of Walt Disney (JP: Fujio Fujiko A homage)."),
            new NameRow(46,  "第壱ともこ",      "第壱", "Sophie Kairo",     "Kazuyuki Usui",     "Usui",      "Kairosoft self-reference (JP memo: from Nishi-Shinjuku, Kairosoft's real HQ area). Real-world pick: Kazuyuki Usui, Kairosoft's founder/president."),
            new NameRow(47,  "すぎもと耕二",    "すぎ", "Dexter McPhee",    "John McAfee",       "McAfee",    "Norton & McAfee security pun. Real-world pick: John McAfee."),
            new NameRow(48,  "大堂ﾄﾞﾙﾘﾝ子",   "大堂", "Cokie Bottleson",   "Yu Suzuki",         "Yu Suzuki", "Soda-themed superstar designer -> Yu Suzuki (Shenmue, OutRun), arcade legend."),
            new NameRow(49,  "ﾌﾗﾝｿﾜｰｽﾞ花",  "ﾌﾗﾝｿ", "Francoise Bloom",  "Ada Lovelace",      "Ada",       "The Hacker. Real-world pick: Ada Lovelace, the first programmer."),
            new NameRow(90,  "ミスターＸ",      "ﾐｽﾀX", "Mister X",         "Hideo Kojima",      "Kojima",    "The masked mystery man -> Hideo Kojima, gaming's man of mystery boxes."),
            new NameRow(91,  "ｱﾌﾞﾌｧﾗ国王",     "国王", "King Ackbar",      "King Abdullah",     "Abdullah",  "Middle-eastern royal gamer parody of King Abdullah II of Jordan, a real-life gamer king."),
            new NameRow(92,  "森野ｸﾏｯｸｽ",      "森野", "Grizzly Bearington","Shigesato Itoi",   "Itoi",      "A literal bear who makes games -> Shigesato Itoi (MOTHER/EarthBound), gaming's warmest wild spirit."),
            new NameRow(93,  "ﾁﾝﾊﾟﾝGﾌｫｰｽ",    "ﾁﾝﾊﾟ", "Chimpan Z-Force",  "Gunpei Yokoi",      "Yokoi",     "The only hardware-engineer hire in the game -> Gunpei Yokoi, Nintendo's legendary hardware engineer (Game Boy)."),
            new NameRow(94,  "カイロくん",      "ｶｲﾛ", "Kairobot",         "Kairobot",          "Kairobot",  "Kairobot is Kairosoft's REAL mascot - already a real-world name, kept unchanged by default. Editable."),
        };

        // ------------------------------------------------------------------
        // 4) CONTRACT WRITERS, DESIGNERS AND COMPOSERS (outsourcing)
        // ------------------------------------------------------------------
        public static readonly NameRow[] Outsourcing = new NameRow[]
        {
            new NameRow(72,  "石橋はしお",     "",  "Josh Slackerville",  "Kevin Smith",      "Smith",    "Contract writer, slacker vibes -> Kevin Smith (Clerks)."),
            new NameRow(73,  "豊臣秀丸",        "",  "Mark Jersey",        "Mark Cerny",       "Cerny",    "Kept the 'Mark' -> Mark Cerny (PlayStation architect, Marble Madness)."),
            new NameRow(74,  "斉東たわあ",     "",  "Sid Hightower",      "Tim Schafer",      "Schafer",  "Contract writer -> Tim Schafer (Grim Fandango, Psychonauts)."),
            new NameRow(75,  "飯乃堅太郎",     "",  "Hugh Jative",        "Chris Avellone",   "Avellone", "'Hugh Jative' = fugitive pun. Contract writer -> Chris Avellone (Planescape: Torment)."),
            new NameRow(76,  "園山ひろこ",      "",  "Ima Gamer",          "Toby Fox",         "Fox",      "'I'm a gamer' -> Toby Fox, the gamer who made Undertale."),
            new NameRow(77,  "ｳｨﾘｱﾑ･ﾄﾏﾄ" ,   "",  "William Tomato",     "Yoko Taro",        "Taro",     "Top contract writer -> Yoko Taro (NieR), gaming's boldest storyteller."),
            new NameRow(78,  "上村はるき",    "",  "Steve Kingly",       "Stephen King",     "King",     "Direct parody of Stephen King."),
            new NameRow(79,  "織田英太郎",     "",  "Jake Kirby",         "Jack Kirby",       "Kirby",    "Direct parody of Jack Kirby (comics legend)."),
            new NameRow(80,  "鳥村あきこ",      "",  "Quinn Harley",       "Bruce Timm",       "Timm",     "Harley Quinn pun -> Bruce Timm, Harley Quinn's co-creator."),
            new NameRow(81,  "モネ山ピカ草",   "",  "Pablo Piccolo",      "Pablo Picasso",    "Picasso",  "Direct parody of Pablo Picasso (JP: 'Moneyama Pikakusa' = Monet + Picasso)."),
            new NameRow(82,  "赤束ふじみ",      "",  "Art Major",          "Yoshitaka Amano",  "Amano",    "'Art Major' pun (JP: Fujio Akatsuka homage) -> Yoshitaka Amano (Final Fantasy artist)."),
            new NameRow(83,  "ｹﾞｲﾘｰ・ｹｲﾑﾗ",    "",  "Kim Poster",         "Akira Toriyama",   "Toriyama", "Top contract designer -> Akira Toriyama (Dragon Quest/Dragon Ball)."),
            new NameRow(84,  "米東べん",        "",  "B. Toven",           "Beethoven",        "Beethoven","Direct parody of Ludwig van Beethoven."),
            new NameRow(85,  "網通あると",     "",  "Moe Zart",           "Mozart",           "Mozart",   "Direct parody of Wolfgang Amadeus Mozart."),
            new NameRow(86,  "ﾆｺ･ｵｼﾘﾌｽｷｰ",   "",  "Wolfgang Smith",     "Koji Kondo",       "Kondo",    "Mozart's first name in disguise -> Koji Kondo (Mario/Zelda composer)."),
            new NameRow(87,  "坂元龍司",        "",  "Amadeus Rhodes",     "Ryuichi Sakamoto",  "Sakamoto", "JP 'Sakamoto Ryuji' is a direct Ryuichi Sakamoto parody - restored."),
            new NameRow(88,  "三十島ゆきえ",   "",  "Muse Icalgenious",   "Yuzo Koshiro",     "Koshiro",  "'Musical genius' -> Yuzo Koshiro (Streets of Rage, ActRaiser)."),
            new NameRow(89,  "ﾐﾙｸ･ﾌﾟﾘﾝｽｷｰ",    "",  "Milk Puddingsky",    "Nobuo Uematsu",    "Uematsu",  "Top contract composer ('-sky' = Stravinsky-ish) -> Nobuo Uematsu (Final Fantasy)."),
        };

        // ------------------------------------------------------------------
        // 5) AWARD / PRESS COMPANIES + matching AWARD TITLES.
        //    A parody publisher and the parody games it published are mapped to
        //    the same real publisher.
        // ------------------------------------------------------------------
        public static readonly NameRow[] AwardCompanies = new NameRow[]
        {
            new NameRow(-1,  "ｴﾆｯｽｳｪｱ社",        null, "Round Phoenix", "Square Enix",   null, "Enix + Square parody ('Round Phoenix' = Square inverted + phoenix/rebirth). Publishes the Dragon Quest / Final Fantasy parodies."),
            new NameRow(-1,  "カロイソフト社",    null, "Karoi Soft",    "Kairosoft",     null, "Kairosoft's own alias."),
            new NameRow(-1,  "ガンプコン社",      null, "Campcon",       "Capcom",        null, "Capcom parody. Publishes the Street Fighter / Resident Evil parodies."),
            new NameRow(-1,  "ハートデンク社",    null, "Heart Dink",    "Artdink",       null, "Artdink parody. Publishes the A-Train / Lunatic Dawn parodies."),
            new NameRow(-1,  "マックリル社",      null, "Muxxis",        "Maxis",         null, "Maxis parody. Publishes the SimCity parody."),
            new NameRow(-1,  "ﾁﾝﾊﾟﾝｹﾞｰﾑ社",   null, "Chimpan Games", "Jaleco",        null, "Joke-tier publisher of wacky mahjong/comedy titles - mapped to Jaleco, the real king of that catalog. Editable."),
            new NameRow(-1,  "ﾊﾟﾜｰﾌﾘﾘﾝ社",      null, "Hurricane Games","Technos Japan",null, "Publishes the Kunio-kun (River City) parodies - that's Technos Japan."),
            new NameRow(-1,  "ﾜﾄｿﾝｹﾞｰﾑ社",      null, "Lame-o Games",  "Hudson Soft",   null, "Publishes the Momotaro Dentetsu / Adventure Island parodies - that's Hudson Soft. ('Watson' -> Hudson.)"),
            new NameRow(-1,  "ヨコミチソフト",    null, null,            "Namco",         null, "Publishes the Pac-Man / Galaga parodies - that's Namco. ('Yokomichi' = side street / '-mco'.) English parody name unconfirmed; JP key mapped, add an English key in overrides if your save needs it."),
            new NameRow(-1,  "コーナー社",         null, "Cornami Games", "Koei",          null, "Publishes the Sangokushi / Nobunaga / Aerobiz parodies - that's Koei (the EN name winks at Konami; default follows the games). Editable."),
        };
        /// <summary>
        /// Index-matched with AwardCompanyEnAliasTargets, the same way as the console alias pair:
        /// alias i maps to target i. The one alias here is a second English spelling for the
        /// AwardCompanies row whose real name equals the target. That row's own English key is a
        /// different string, so both English spellings lead to one real name. Rows with a null
        /// English key have no English spelling, and neither alias array supplies one for them. Two
        /// rows are like this: the next-to-last AwardCompanies row and Consoles row 15.
        /// </summary>
        public static readonly string[] AwardCompanyEnAliases = { "Watson Games" };
        /// <summary>
        /// The target must match the real-name value of its AwardCompanies row exactly, including
        /// spaces and letter case, for the alias to share that name. The tables already agree
        /// across arrays in another place. Makers row 6 and the second AwardCompanies row give the
        /// same English key and the same real name under different JP keys. Editing the real name
        /// in only one of them would leave one English key standing for two real names.
        /// </summary>
        public static readonly string[] AwardCompanyEnAliasTargets = { "Hudson Soft" };

        /// <summary>
        /// Every row here passes -1 as its number and null for both the short JP form and the
        /// English key, so each title is keyed by its JP string alone. The rows fall into thirteen
        /// blocks by publisher. The first ten blocks follow AwardCompanies in the same order, and
        /// the last three name Makers rows 1, 2 and 3 by their JP keys. The publisher link exists
        /// only in block placement and note text; no argument carries it. In the eighth block, two
        /// rows share a JP prefix and have real names one letter apart, so check both when editing.
        /// CpuParts, which follows, also uses -1 but does give an English key.
        /// </summary>
        public static readonly NameRow[] AwardTitles = new NameRow[]
        {
            // ---- Square Enix catalog (publisher: ｴﾆｯｽｳｪｱ社) ----
            new NameRow(-1,  "ﾄﾞﾗｶﾞﾝｼｴｽﾄ",      null, null, "Dragon Quest", null, "Dragon Quest. (Publisher slot: ｴﾆｯｽｳｪｱ社)"),
            new NameRow(-1,  "ﾌｧｲﾌｧｲﾝﾀｼﾞｰ",      null, null, "Final Fantasy", null, "Final Fantasy. (Publisher slot: ｴﾆｯｽｳｪｱ社)"),
            new NameRow(-1,  "頂きますｽﾄﾘｰﾄ",      null, null, "Fortune Street", null, "Itadaki Street / Fortune Street. (Publisher slot: ｴﾆｯｽｳｪｱ社)"),
            // ---- Kairosoft catalog (publisher: カロイソフト社) ----
            new NameRow(-1,  "ｹﾞｰﾑ発展先進国",    null, null, "Game Dev Story", null, "Game Dev Story itself (JP name of this very game). (Publisher slot: カロイソフト社)"),
            new NameRow(-1,  "パンティ大作戦",    null, null, "Ninja Village", null, "Kairosoft joke title -> real Kairosoft catalog pick. (Publisher slot: カロイソフト社)"),
            new NameRow(-1,  "ｹﾞｰﾑｼｮｯﾌﾟ冬物語",  null, null, "Mega Mall Story", null, "Kairosoft shop-sim joke -> Mega Mall Story. (Publisher slot: カロイソフト社)"),
            new NameRow(-1,  "まんが奥の太道",    null, null, "Manga Works", null, "Kairosoft's real manga-studio game. (Publisher slot: カロイソフト社)"),
            new NameRow(-1,  "Yes!財閥ｼﾃｨ5",     null, null, "Venture Towns", null, "Kairosoft's real town-building game (Zaibatsu Towns). (Publisher slot: カロイソフト社)"),
            new NameRow(-1,  "ＴＨＥ古本屋参",    null, null, "Hot Springs Story", null, "Kairosoft's used-bookstore joke -> real Kairosoft catalog pick. (Publisher slot: カロイソフト社)"),
            // ---- Campcon / Capcom catalog (publisher: ガンプコン社) ----
            new NameRow(-1,  "ｽﾄﾗｲﾝﾌｧｲﾀｰ2",    null, null, "Street Fighter II", null, "Street Fighter II. (Publisher slot: ガンプコン社)"),
            new NameRow(-1,  "バイトハマール",    null, null, "Resident Evil", null, "'Baito Hamaaru' is Biohazard scrambled -> Resident Evil. (Publisher slot: ガンプコン社)"),
            new NameRow(-1,  "戦国の狼少年",      null, null, "Sengoku Basara", null, "Capcom Sengoku brawler. (Publisher slot: ガンプコン社)"),
            new NameRow(-1,  "ちょう魔物町",      null, null, "Ghouls'n Ghosts", null, "Chou-Makaimura -> Ghouls'n Ghosts. (Publisher slot: ガンプコン社)"),
            // ---- Artdink catalog (publisher: ハートデンク社) ----
            new NameRow(-1,  "A汽車でゆこう4",    null, null, "A-Train 4", null, "A-Ressha de Ikou 4 -> A-Train 4. (Publisher slot: ハートデンク社)"),
            new NameRow(-1,  "ルナードーン",      null, null, "Lunatic Dawn", null, "Artdink's Lunatic Dawn. (Publisher slot: ハートデンク社)"),
            new NameRow(-1,  "Oh!伝家御免",      null, null, "The Atlas", null, "Artdink joke title -> real Artdink catalog pick. (Publisher slot: ハートデンク社)"),
            new NameRow(-1,  "サイタマ",          null, null, "Neo Atlas", null, "Artdink joke title -> real Artdink catalog pick. (Publisher slot: ハートデンク社)"),
            new NameRow(-1,  "ﾀｲ焼きのしっぽ",     null, null, "Carnage Heart", null, "Artdink joke title -> real Artdink catalog pick. (Publisher slot: ハートデンク社)"),
            // ---- Maxis catalog (publisher: マックリル社) ----
            new NameRow(-1,  "シムティ3000DX",    null, null, "SimCity 3000", null, "SimCity 3000. (Publisher slot: マックリル社)"),
            new NameRow(-1,  "タウンタワー",      null, null, "SimTower", null, "SimTower (Maxis-published tower sim). (Publisher slot: マックリル社)"),
            // ---- Jaleco catalog (publisher: ﾁﾝﾊﾟﾝｹﾞｰﾑ社) ----
            new NameRow(-1,  "ﾊｹﾞﾁｬﾋﾞﾝ物語",     null, null, "City Connection", null, "Jaleco catalog pick. (Publisher slot: ﾁﾝﾊﾟﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "ふんどし麻雀5",     null, null, "Suchie-Pai 5", null, "Jaleco's real mahjong series (Idol Janshi Suchie-Pai). (Publisher slot: ﾁﾝﾊﾟﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "ほがらかﾊﾟﾝﾃｨ",     null, null, "Rod Land", null, "Jaleco catalog pick. (Publisher slot: ﾁﾝﾊﾟﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "ﾌﾞﾗｼﾞｬｰ合唱団",    null, null, "Avenging Spirit", null, "Jaleco catalog pick. (Publisher slot: ﾁﾝﾊﾟﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "ﾂﾝﾊﾟﾃﾞﾙｺﾝｸｲ2",   null, null, "Ninja JaJaMaru", null, "Jaleco catalog pick (Ninja JaJaMaru-kun). (Publisher slot: ﾁﾝﾊﾟﾝｹﾞｰﾑ社)"),
            // ---- Technos Japan catalog (publisher: ﾊﾟﾜｰﾌﾘﾘﾝ社) ----
            new NameRow(-1,  "おにく君運動会",     null, null, "Crash'n the Boys", null, "Kunio field-day game -> Crash 'n the Boys: Street Challenge. (Publisher slot: ﾊﾟﾜｰﾌﾘﾘﾝ社)"),
            new NameRow(-1,  "おにく君のｻｯｶｰ",     null, null, "Nintendo World Cup", null, "Kunio soccer's real western release name. (Publisher slot: ﾊﾟﾜｰﾌﾘﾘﾝ社)"),
            new NameRow(-1,  "どんだけｸｴｽﾄ",      null, null, "River City Ransom", null, "Downtown Nekketsu Monogatari -> River City Ransom. (Publisher slot: ﾊﾟﾜｰﾌﾘﾘﾝ社)"),
            // ---- Hudson catalog (publisher: ﾜﾄｿﾝｹﾞｰﾑ社) ----
            new NameRow(-1,  "名曲組体操",        null, null, "Star Soldier", null, "Hudson catalog pick. (Publisher slot: ﾜﾄｿﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "金次朗電鉄",        null, null, "Momotaro Dentetsu", null, "Momotaro Dentetsu (Hudson). (Publisher slot: ﾜﾄｿﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "金次朗活劇",        null, null, "Momotaro Densetsu", null, "Momotaro Densetsu (Hudson). (Publisher slot: ﾜﾄｿﾝｹﾞｰﾑ社)"),
            new NameRow(-1,  "山下名人の冒険",    null, null, "Adventure Island", null, "Takahashi Meijin no Bouken Jima -> Adventure Island. (Publisher slot: ﾜﾄｿﾝｹﾞｰﾑ社)"),
            // ---- Namco catalog (publisher: ヨコミチソフト) ----
            new NameRow(-1,  "画家への道のり",    null, null, "Tower of Druaga", null, "Namco catalog pick. (Publisher slot: ヨコミチソフト)"),
            new NameRow(-1,  "ぱくんちょﾄﾞｰﾅﾂ",   null, null, "Pac-Man", null, "'Pakuncho Donuts' -> Pac-Man. (Publisher slot: ヨコミチソフト)"),
            new NameRow(-1,  "感じる釣りゲー",    null, null, "Ridge Racer", null, "Namco catalog pick. (Publisher slot: ヨコミチソフト)"),
            new NameRow(-1,  "キウイゲーム",      null, null, "Galaga", null, "Namco catalog pick. (Publisher slot: ヨコミチソフト)"),
            // ---- Koei catalog (publisher: コーナー社) ----
            new NameRow(-1,  "三国の希望",        null, null, "Sangokushi", null, "Koei's Romance of the Three Kingdoms (Sangokushi). (Publisher slot: コーナー社)"),
            new NameRow(-1,  "長靴の野望",        null, null, "Nobunaga's Ambition", null, "Nagagutsu (boots) no Yabou -> Nobunaga's Ambition. (Publisher slot: コーナー社)"),
            new NameRow(-1,  "第一ともこビル",    null, null, "Aerobiz", null, "Koei business-sim slot -> Aerobiz. (Publisher slot: コーナー社)"),
            new NameRow(-1,  "スカイタワーG+",     null, null, "Uncharted Waters", null, "Koei catalog pick (Daikoukai Jidai). (Publisher slot: コーナー社)"),
            // ---- Nintendo catalog (publisher: 雨天堂) ----
            new NameRow(-1,  "マミーファイブ",    null, null, "EarthBound", null, "'Mommy Five' -> MOTHER -> EarthBound. (Publisher slot: 雨天堂)"),
            new NameRow(-1,  "Drﾏｲｹﾙﾌﾞﾗｻﾞｰｽﾞ",   null, null, "Dr. Mario", null, "Dr. Michael Brothers -> Dr. Mario. (Publisher slot: 雨天堂)"),
            new NameRow(-1,  "ｽﾏｯｼｭ兄弟のﾃﾆｽ",   null, null, "Mario Tennis", null, "'Smash brothers' tennis' -> Mario Tennis. (Publisher slot: 雨天堂)"),
            new NameRow(-1,  "脳力ゲームDX",      null, null, "Brain Age", null, "Brain-power game -> Brain Age. (Publisher slot: 雨天堂)"),
            new NameRow(-1,  "ゼウスの大伝説",    null, null, "Legend of Zelda", null, "The great legend of Zeus -> The Legend of Zelda. (Publisher slot: 雨天堂)"),
            new NameRow(-1,  "ﾗｹｯﾄﾎﾟﾝｽﾀｰBLUE",  null, null, "Pokemon Blue", null, "Racket-Ponster BLUE -> Pokemon Blue. (Publisher slot: 雨天堂)"),
            // ---- SEGA catalog (publisher: セタガヤ) ----
            new NameRow(-1,  "ﾊﾞｰﾁｬﾙﾌｧｲﾔｰ",     null, null, "Virtua Fighter", null, "Virtua Fighter. (Publisher slot: セタガヤ)"),
            new NameRow(-1,  "ｽﾍﾟｰｽﾊｲﾔｰPP",     null, null, "Space Harrier", null, "Space Harrier. (Publisher slot: セタガヤ)"),
            new NameRow(-1,  "ﾍﾆｯｸｻﾞｿｯｸﾞﾎｯｸﾞ",  null, null, "Sonic the Hedgehog", null, "Sonic the Hedgehog. (Publisher slot: セタガヤ)"),
            new NameRow(-1,  "アイダホUSA",       null, null, "Daytona USA", null, "Idaho USA -> Daytona USA. (Publisher slot: セタガヤ)"),
            new NameRow(-1,  "ぷよりんぷよ",      null, null, "Puyo Puyo", null, "Puyo Puyo. (Publisher slot: セタガヤ)"),
            // ---- Sony catalog (publisher: ソヌィ) ----
            new NameRow(-1,  "ﾊﾟﾗﾍﾟﾘﾊﾟｯﾊﾟｰ",    null, null, "PaRappa the Rapper", null, "PaRappa the Rapper. (Publisher slot: ソヌィ)"),
            new NameRow(-1,  "みんなのゴリラ",    null, null, "Hot Shots Golf", null, "Minna no Golf ('everyone's gorilla') -> Hot Shots Golf. (Publisher slot: ソヌィ)"),
            new NameRow(-1,  "太郎といっしょ",    null, null, "Doko Demo Issyo", null, "Toro no Issyo nod -> Doko Demo Issyo. (Publisher slot: ソヌィ)"),
        };

        // ------------------------------------------------------------------
        // 6) CPU PARTS. The 16/32/64-bit chips already carry real names.
        // ------------------------------------------------------------------
        public static readonly NameRow[] CpuParts = new NameRow[]
        {
            new NameRow(-1,  "ﾎﾟﾃﾄﾁｯﾌﾟ",     null, "Potato Chip", "Cell Chip", null, "The joke top-end CPU -> the very real (and very dramatic) PS3 Cell chip. 16/32/64-bit chips are already real names."),
        };
    }
}
