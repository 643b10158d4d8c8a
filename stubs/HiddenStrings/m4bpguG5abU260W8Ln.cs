// Stand-in for the program's hidden-string table (class fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln),
// which the shipped parts call to fetch their own strings by number. The table itself is not part
// of the first commit and is not decoded: every lookup returns a placeholder made from its number.
namespace fSxStKlmqHyEdGRUYu
{
    public static class m4bpguG5abU260W8Ln
    {
        public static string iAGT7PZUW(int id)
        {
            return "H" + id;
        }
    }
}
