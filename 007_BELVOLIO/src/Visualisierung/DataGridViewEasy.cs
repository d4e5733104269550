/*
 * Makes a grid treat Return like Tab in both key paths, so Enter moves on like Tab; the command
 * path first calls easyQP.
 */
using System.Windows.Forms;



namespace BELVOLIO.Visualisierung {
  class DataGridViewEasy : DataGridView{


		public DataGridViewEasy() {
		}
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				keyData = Keys.Tab;
			}
			return base.ProcessDialogKey(keyData);
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			if (keyData == Keys.Return)
			{
				easyQP.Get().drawGraphics("", true, new object[0]);
				keyData = Keys.Tab;
				// The message parameters are rewritten as well as keyData, so the base handler
				// reads Tab from the message too.
				msg.LParam = (System.IntPtr)983041;
				msg.WParam = (System.IntPtr)9;

			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

	}
}
