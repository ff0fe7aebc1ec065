namespace Paie
{
    /// <summary>The main window of the 2020 edition: the same window and menu, under its own start-up mode.</summary>
    public class MDIParent2020_BRAVETRAPlus : MDIParent2018
    {
        protected override int startupMode
        {
            get { return 2; }
        }
    }
}
