namespace RondeSuisse.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RondeSuisse.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap annuler {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("annuler"))); }
        }
        
        internal static System.Drawing.Bitmap delete1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete1"))); }
        }
        
        internal static System.Drawing.Bitmap nouveau {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nouveau"))); }
        }
        
        internal static System.Drawing.Bitmap save2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save2"))); }
        }
    }
}
