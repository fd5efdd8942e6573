/*
 * Holds one shared Computer and one Main form, reached through MyProject.Forms.Main, which the
 * other classes use to run tools and read the device list.
 */
namespace TOOL_ALL_IN_ONE.My
{
    using Microsoft.VisualBasic.Devices;

    internal static class MyProject
    {
        private static readonly Computer m_Computer = new Computer();
        private static readonly MyForms m_Forms = new MyForms();

        internal static Computer Computer
        {
            get
            {
                return m_Computer;
            }
        }

        internal static MyForms Forms
        {
            get
            {
                return m_Forms;
            }
        }

        internal sealed class MyForms
        {
            private TOOL_ALL_IN_ONE.Main m_Main;

            public TOOL_ALL_IN_ONE.Main Main
            {
                get
                {
                    // Main is built on first use and again after the old one is disposed, so code
                    // that runs after Main closes gets a fresh form with an empty list.
                    if (this.m_Main == null || this.m_Main.IsDisposed) {
                        this.m_Main = new TOOL_ALL_IN_ONE.Main();
                    }
                    return this.m_Main;
                }
            }
        }
    }
}
