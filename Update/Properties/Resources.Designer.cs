namespace Update.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the resources in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Update.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap progress
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("progress")));
            }
        }
    }
}
