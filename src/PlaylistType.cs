/*
 * Holds one playlist format's name and up to eight file extensions, each read and set through
 * paired overloaded methods.
 */
namespace braletor
{
    public class PlaylistType
    {
        const int MAX_PLAYLIST_EXTS = 8;

        private string name;
        private string[] exts = new string[MAX_PLAYLIST_EXTS];

        public string Name()
        {
            return this.name;
        }
        public void Name(string szNewName)
        {
            this.name = szNewName;
        }

        /// <summary>
        /// The index must be 0 to 7, or the array access throws; unset slots return null.
        /// </summary>
        public string Extension(int iExt)
        {
            return this.exts[iExt];
        }
        public void Extension(int iExt, string szNewExt)
        {
            this.exts[iExt] = szNewExt;
        }
    }
}
