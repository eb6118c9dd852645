namespace BriteNex {
    internal class Resource1 {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriteNex.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap cancel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cancel"))); }
        }

        internal static global::System.Drawing.Bitmap cross {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cross"))); }
        }

        internal static global::System.Drawing.Bitmap disk {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disk"))); }
        }

        internal static global::System.Drawing.Bitmap page_white {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("page_white"))); }
        }

        internal static global::System.Drawing.Bitmap pencil {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pencil"))); }
        }
    }
}
