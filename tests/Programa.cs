using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Every test changes the working directory, where the stand-in for WMI reads usb-disks.txt.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Form1 built and shown as Program.Main builds it, in a new working directory whose
    /// usb-disks.txt lists the USB disks; it answers the dialogs that the form opens.
    /// </summary>
    sealed class Programa : IDisposable
    {
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly List<string> Mensagens = new List<string>();
        public readonly Form1 Form;

        public Programa(params string[] discos)
        {
            Directory.CreateDirectory(Pasta);
            // Mono's file dialog opens in the last folder used, else in the Desktop folder, and
            // accepts nothing while it shows a folder that does not exist, as a deleted Pasta.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Environment.CurrentDirectory = Pasta;
            Discos(discos);
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public void Discos(params string[] discos)
        {
            File.WriteAllLines(Path.Combine(Pasta, "usb-disks.txt"), discos);
        }

        public TextBox Nome(int canal)
        {
            return (TextBox)Form.Controls["CaixadeTexto" + (canal - 2)];
        }

        public ComboBox Tipo(int canal)
        {
            return (ComboBox)Form.Controls["CaixadeCombo" + (canal - 2)];
        }

        public string Status
        {
            get { return Form.Controls.OfType<StatusStrip>().Single().Items[0].Text; }
        }

        /// <summary>
        /// Lets the form's timers run for the given time.
        /// </summary>
        public void Esperar(int milissegundos)
        {
            DateTime fim = DateTime.Now.AddMilliseconds(milissegundos);
            while (DateTime.Now < fim)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Clicks the button with that text, and answers each modal dialog it opens, in order,
        /// with the next of the answers; fails when a dialog is missing or one is left unanswered.
        /// </summary>
        public void Clicar(string botao, params Action<Form>[] respostas)
        {
            Queue<Action<Form>> fila = new Queue<Action<Form>>(respostas);
            Form respondido = null;
            List<string> inesperados = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialogo == null || dialogo == respondido)
                {
                    return;
                }
                respondido = dialogo;
                if (fila.Count == 0)
                {
                    inesperados.Add(dialogo.Text + Mensagem(dialogo));
                    dialogo.Close();
                    return;
                }
                fila.Dequeue()(dialogo);
            };
            timer.Start();
            try
            {
                Form.Controls.OfType<Button>().Single(b => b.Text == botao).PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(fila);
            Assert.Empty(inesperados);
        }

        /// <summary>
        /// An answer that notes the message box's text and closes it.
        /// </summary>
        public void Ok(Form caixa)
        {
            Mensagens.Add(Mensagem(caixa));
            caixa.Close();
        }

        /// <summary>
        /// An answer that types the path into a file dialog and accepts it.
        /// </summary>
        public static Action<Form> Arquivo(string caminho)
        {
            return dialogo =>
            {
                dialogo.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = caminho;
                ((Button)dialogo.AcceptButton).PerformClick();
            };
        }

        public static Action<Form> Botao(string texto)
        {
            return dialogo => dialogo.Controls.OfType<Button>().Single(b => b.Text == texto).PerformClick();
        }

        /// <summary>
        /// Hands the text box each character as the message that a key press sends it.
        /// </summary>
        public void Digitar(TextBox caixa, string texto)
        {
            MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in texto)
            {
                Message mensagem = Message.Create(caixa.Handle, 0x0102, (IntPtr)c, IntPtr.Zero); // WM_CHAR
                wndProc.Invoke(caixa, new object[] { mensagem });
            }
        }

        public string Ler(string arquivo)
        {
            return File.ReadAllText(Path.Combine(Pasta, arquivo));
        }

        static string Mensagem(Form caixa)
        {
            FieldInfo texto = caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return texto == null ? "" : (string)texto.GetValue(caixa);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Pasta, true);
        }
    }
}
