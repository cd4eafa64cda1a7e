/*
 * Holds one name-table row: a numeric id, Japanese, short Japanese and English names, real and
 * short real names, and a note, all public and mutable.
 */
namespace GDSRealWorldOverhaul;

// One row of a name table.
public sealed class NameRow
{
    public int Id;
    public string Jp;
    public string JpMini;
    public string En;
    public string Real;
    public string RealMini;
    public string Note;

    public NameRow(int id, string jp, string jpMini, string en, string real, string realMini, string note)
    {
        Id = id;
        Jp = jp;
        JpMini = jpMini;
        En = en;
        Real = real;
        RealMini = realMini;
        Note = note;
    }
}
