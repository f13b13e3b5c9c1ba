namespace _solleTiaLauncher
{
    public class FormEventHalloSub : FormQuizOX
    {
        /// <summary>
        /// Reuses the quiz search form; only the answer file and the window title differ.
        /// </summary>
        public FormEventHalloSub() : base(QUIZ_TYPE.CHOSUNG, "QuizDB_HalloSub.xml")
        {
            this.Text = "메이디의 의뢰서 도우미";
        }
    }
}
