namespace _solleTiaLauncher
{
    public class FormKananKooromio : FormCherryByss
    {
        /// <summary>
        /// Behaves exactly as FormCherryByss; it adds no members of its own.
        /// </summary>
        public FormKananKooromio(IFormMain frmMain) : base(frmMain)
        {
        }
    }
}
