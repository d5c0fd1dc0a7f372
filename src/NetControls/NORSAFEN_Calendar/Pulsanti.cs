using System.Web;
using System.Windows.Forms;

namespace AlleMex.NetControls.NORSAFEN_Calendar
{
    class NavigateLeftButton : CoolButton
    {
         /// <summary>
         /// These assignments run after the CoolButton constructor, so this size and text take
         /// precedence over whatever the base class sets.
         /// </summary>
         internal NavigateLeftButton():base()
        {
            this.Size = new System.Drawing.Size(42, 29);
            ButtonText = "<";
        }

         #region Component Designer generated code
         /// <summary> 
         /// Required method for Designer support - do not modify 
         /// the contents of this method with the code editor.
         /// </summary>
         private void InitializeComponent()
         {
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigateLeftButton));
             this.SuspendLayout();
             // 
             // NavigateLeftButton
             // 
             resources.ApplyResources(this, "$this");
             this.Name = "NavigateLeftButton";
             this.ResumeLayout(false);

         }
         #endregion
    }

    /// <summary>
    /// Same 42x29 size as NavigateLeftButton, so the two arrows line up as a pair.
    /// </summary>
    class NavigateRightButton : CoolButton
    {
        internal NavigateRightButton()
            : base()
        {
            this.Size = new System.Drawing.Size(42, 29);
            ButtonText = ">";
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigateRightButton));
            this.SuspendLayout();
            // 
            // NavigateRightButton
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NavigateRightButton";
            this.ResumeLayout(false);

        }
        #endregion
    }

    class TodayButton : CoolButton
    {
        internal TodayButton()
            : base()
        {
            // 72 wide, against 42 for each arrow button. No text is set in this constructor.
            this.Size = new System.Drawing.Size(72, 29);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TodayButton));
            this.SuspendLayout();
            // 
            // TodayButton
            // 
            this.ButtonText = "Dario";
            this.Name = "TodayButton";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
