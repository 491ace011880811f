/*
 * Builds a fixed notice dialog whose OK button closes it.
 */
using global::Melratia.renlavik_lib;
using global::System.Diagnostics;

namespace fennera
{
    partial class Restart
    {
        public Restart()
        {
            // Assigning Button1 in here also attaches Button1_Click to its Click event.
            InitializeComponent();
        }

        private void Button1_Click(object sender, global::System.EventArgs e)
        {
            Close();
        }
    }
}
