
/*
 * Holds a single string, bm, with no other members or logic.
 */
namespace JalriMex.Model
{
    public class Tb_Authen
    {
        public string bm { get; set; }
    }
}
