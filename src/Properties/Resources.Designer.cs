namespace soldatec.Properties {
    
    
    /// <summary>
    /// The program's embedded pictures. renvivikP is missing art: Properties/renvivikP.png is a
    /// blank placeholder.
    /// </summary>
    internal class Resources {
        
        internal static global::System.Drawing.Bitmap renvivikP {
            get {
                return new global::System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("soldatec.Properties.renvivikP.png"));
            }
        }
    }
}
