/*
 * Holds a text label paired with an integer value through plain read-write properties, with no
 * checks.
 */
namespace WindowsFormsApplication1
{
    class site
    {
        

                string text ;
        int number;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public int Value
        {
            get { return number; }
            set { number = value; }
        }

    }
}
