namespace Shared.Model.split
{
    /// <summary>
    /// One device's own file for the odd-shaped (asy) wall: the device SN and the file to send it.
    /// </summary>
    public class asy_file
    {
        public string sn;
        public string filePath;
    }
}
