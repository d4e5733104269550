/*
 * Implements MessageInterface by forwarding each call to garvotorMessageBox.ShowMessage and
 * translating the Windows Forms DialogResult it returns into fenreNo's own DialogResult. Question
 * and yes/no variants pass an explicit Yes/No button array, while warning, information and note
 * variants pass only an icon. Each returned result goes through ConvertDialogResult, so callers
 * never see the Windows Forms enum.
 */
using WelvaNix;
using System.Windows.Forms;
using fenreNo;
using DialogResult = fenreNo.Message.DialogResult;


namespace veltaNia.garvotor_commonUI
{
	 public class CommonMessageFunctionsUI : MessageInterface
	 {
		 public override void ShowMessageBox(string message, string caption)
		 {
			 System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(message, caption);
		 }

		 public override void ShowMessageBox(string message, string caption, IconTypes iconTypes)
		 {
			 System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(message, caption, iconTypes);
		 }

		 /// <summary>
		 /// Asks for exactly Yes and No buttons and uses the Frage icon when no icon is given.
		 /// </summary>
		 public override DialogResult ShowMessageBoxYesNo(string message, string caption)
		 {
			 return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption, new System.Windows.Forms.DialogResult[] { 
			 System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, IconTypes.Frage));
		 }

		 public override DialogResult ShowMessageBoxYesNo(string message, string caption, IconTypes iconTypes)
		 {
			 return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption, new System.Windows.Forms.DialogResult[] { 
			 System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, iconTypes));
		 }

		 /// <summary>
		 /// Makes the same call as the two-argument ShowMessageBoxYesNo: Yes/No buttons with the
		 /// Frage icon.
		 /// </summary>
		 public override DialogResult ShowMessageBoxQuestion(string message, string caption)
		 {
			 return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption, new System.Windows.Forms.DialogResult[] {
			 System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, IconTypes.Frage));
		 }

		 /// <summary>
		 /// The warning, information and note variants pass no button array, only the icon, and
		 /// differ only in which IconTypes value they use.
		 /// </summary>
		 public override DialogResult ShowMessageBoxWarning(string message, string caption)
		 {
			 return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption, IconTypes.Warnung));
		 }

		 public override DialogResult ShowMessageBoxInformation(string message, string caption)
		 {
			 return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption, IconTypes.Information));
		 }

		 public override DialogResult ShowMessageBoxNote(string message, string caption)
		 {
			 return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption, IconTypes.Hinweis));
		 }

		 /// <summary>
		 /// Maps by matching names, so a Windows Forms Yes becomes DialogResult.Yes; any value not
		 /// listed in the chain falls through and stays None.
		 /// </summary>
		 private DialogResult ConvertDialogResult(System.Windows.Forms.DialogResult formresult)
		 {
			 DialogResult result = DialogResult.None;
			 if (formresult == System.Windows.Forms.DialogResult.Abort)
			 {
				 result = DialogResult.Abort;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.Cancel)
			 {
				 result = DialogResult.Cancel;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.Ignore)
			 {
				 result = DialogResult.Ignore;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.No)
			 {
				 result = DialogResult.No;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.None)
			 {
				 result = DialogResult.None;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.OK)
			 {
				 result = DialogResult.OK;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.Retry)
			 {
				 result = DialogResult.Retry;
			 }
			 else if (formresult == System.Windows.Forms.DialogResult.Yes)
			 {
				 result = DialogResult.Yes;
			 }
			 return result;
		 }

		 /// <summary>
		 /// Has no effect in this implementation.
		 /// </summary>
		 public override void CloseProgressBar() { }
	 }

   
}
