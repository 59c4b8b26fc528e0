using System.Runtime.InteropServices;

namespace BelraBex
{
	#region EnumDialogQuestionAnswers
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[Guid( "E0C61EED-C4F6-41ed-8E66-787FED03D81F" )]
	public enum EnumDialogQuestionAnswers
	{
		/// <summary>
		/// Later members count up from 1, so RETRY is 9. Inserting a member renumbers everything
		/// after it.
		/// </summary>
		QUESTION_ANSWER_YES = 1,
		QUESTION_ANSWER_NO,
		QUESTION_ANSWER_ASK,
		QUESTION_ANSWER_ABORT,
		QUESTION_ANSWER_CANCEL,
		QUESTION_ANSWER_IGNORE,
		QUESTION_ANSWER_NONE,
		QUESTION_ANSWER_OK,
		QUESTION_ANSWER_RETRY
	}
	#endregion
}
