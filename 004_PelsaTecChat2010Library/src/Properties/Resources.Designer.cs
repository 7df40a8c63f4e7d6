namespace PelsaTec.Chat2010.Library.Properties {
    /// <summary>
    ///   强类型资源类（对应 Resources.resx）
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PelsaTec.Chat2010.Library.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap B005 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("B005")));
            }
        }
        
        internal static global::System.Drawing.Bitmap user_online {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("user_online")));
            }
        }
    }
}
