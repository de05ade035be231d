namespace RalreLor.Properties
{
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// 强类型资源类: the play-mode button images (blank placeholders in Resources\).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("RalreLor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static Image GetImage(string name)
        {
            return Image.FromStream(new MemoryStream((byte[])ResourceManager.GetObject(name)));
        }

        internal static Image loop { get { return GetImage("loop"); } }

        internal static Image single { get { return GetImage("single"); } }

        internal static Image random { get { return GetImage("random"); } }
    }
}
