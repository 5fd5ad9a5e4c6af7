using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    ///<summary>
    /// Form que escolhe em qual equipamento, ou em todos, vai ser salva a lista de canais
    /// </summary>
    public class Form3 : Form2
    {
        public Form3()
        {
            this.Text = "Escolha onde salvar"; // Título da interface
            this.Controls["label1"].Text = "Escolha em qual equipamento irá ser salva a lista de canais";
        }
        public new void pegar_drives(ArrayList filepath) // Cria os botões dos equipamentos do Form2 e mais o botão Todos
        {
            base.pegar_drives(filepath);
            Button todos = new Button();
            // O botão Todos fica no lugar seguinte ao último equipamento
            todos.Location = new Point(30 + ((filepath.Count % 10) * 70), 100 + ((filepath.Count / 10) * 100));
            todos.Name = "BotaoTodos";
            todos.Size = new Size(100, 60);
            todos.Text = "Todos";
            todos.Click += Clicar_todos;
            this.Controls.Add(todos);
        }
        private void Clicar_todos(object sender, EventArgs e) // -1 quer dizer todos os equipamentos
        {
            drive = -1;
            this.Close();
        }
    }
}
