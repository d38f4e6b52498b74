/*
 * Contract for building a video from Hashtable settings, returning BaseResult synchronously.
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
