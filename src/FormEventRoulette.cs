namespace _solleTiaLauncher
{
    public class FormEventRoulette : FormQuizOX
    {
        /// <summary>
        /// Reuses the quiz search form; only the answer file and the window title differ.
        /// </summary>
        public FormEventRoulette() : base(QUIZ_TYPE.CHOSUNG, "QuizDB_Roulette.xml")
        {
            this.Text = "제로 말판 룰렛 도우미";
        }
    }
}
