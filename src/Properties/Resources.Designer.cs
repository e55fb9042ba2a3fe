namespace QuickDisasterRecovery.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuickDisasterRecovery.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete"))); }
        }

        internal static global::System.Drawing.Bitmap exit
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("exit"))); }
        }

        internal static global::System.Drawing.Bitmap folder_open_16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folder_open_16"))); }
        }

        internal static global::System.Drawing.Bitmap list
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("list"))); }
        }

        internal static global::System.Drawing.Bitmap registry
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("registry"))); }
        }

        internal static global::System.Drawing.Bitmap task_manager1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("task_manager1"))); }
        }
    }
}
