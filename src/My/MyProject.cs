/*
 * Keeps one shared instance of each of the four forms, reached through static properties so that
 * forms can use each other without passing references. Every property goes through Create. Create
 * builds a new form when the field is null or the stored form has been disposed, so a form closed
 * after Show comes back fresh, in its initial state.
 */
using System.Windows.Forms;

namespace CS_Asset_Check_MC3100_WCF.My {
    /// <summary>
    /// Default form instances. Each one is created on first use, and created anew once it is
    /// disposed.
    /// </summary>
    internal static class MyProject {

        internal static class Forms {

            private static Form1 m_Form1;
            private static WaitDialog m_WaitDialog;
            private static SelectServerForm m_SelectServerForm;
            private static InputUserForm m_InputUserForm;

            public static Form1 Form1 {
                get { return Create(ref m_Form1); }
            }

            public static WaitDialog WaitDialog {
                get { return Create(ref m_WaitDialog); }
            }

            public static SelectServerForm SelectServerForm {
                get { return Create(ref m_SelectServerForm); }
            }

            public static InputUserForm InputUserForm {
                get { return Create(ref m_InputUserForm); }
            }

            private static T Create<T>(ref T instance) where T : Form, new()
            {
                // A form closed after ShowDialog is not disposed, so the same instance is returned
                // again with its earlier control values.
                if (instance == null || instance.IsDisposed) {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
