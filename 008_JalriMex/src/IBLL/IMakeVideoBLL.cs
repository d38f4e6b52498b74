/*
 * Contract for building a video from settings in a Hashtable.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;

namespace JalriMex.IBLL
{
    public interface IMakeVideoBLL
    {
        BaseResult Build(Hashtable ht);
    }
}
