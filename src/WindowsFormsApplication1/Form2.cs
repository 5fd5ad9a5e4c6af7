using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form2 : Form
    {
        ///<summary>
        /// 
        /// Form que vai mostrar os arquivos que estão conectados no PC
        /// </summary>
        public Button[] lista_botoes; //Cria um lista para os botões
        /// <summary>
        /// Stays -2 until a button is clicked, so the caller can tell that the dialog was closed
        /// without a choice.
        /// </summary>
        public int drive = -2; // Cria uma variável drive que será igual á -2
        public Form2()
        {
            InitializeComponent();
        }
        public void pegar_drives(ArrayList filepath) // Cria a função pegar drives;
        {
            // Indexes above 156 would be out of range.
            lista_botoes = new Button[157]; // A lista de botões recebe 157 (156 usados e 1 para precaução)
            int posicao_linha = 100;
            for (int i = 0; i < filepath.Count; i++) // Para cada botão que há na arraulist, criar o botão
            {
                lista_botoes[i] = new Button();
                // Every 10 buttons the row moves down 100 px and starts again at the left.
                if (i % 10 == 0 && i != 0)
                {
                    posicao_linha += 100;
                }
                // Example: i = 13 gives a button at x = 30 + 3*70 = 240.
                lista_botoes[i].Location = new Point(30+((i % 10)*70), posicao_linha); // Os botões dos equipamentos localizam onde ela vai ser criada
                lista_botoes[i].Name = "Botoes" + i; // O nome do botão
                lista_botoes[i].Size = new Size(60, 60); // Tamanho do botão dos equipamentos
                // Remove(3, 11) keeps the first three characters. Example: "E:\line-up.csv"
                // becomes "E:\".
                lista_botoes[i].Text = filepath[i].ToString().Remove(3, 11); //Remove o nome do arquivo do caminho e exibe só o drive
                lista_botoes[i].Enabled = true; // Habilita o botão quando for criado
                // The Tag holds the button's position in filepath, which is what the caller uses
                // to index its list.
                lista_botoes[i].Tag = i; //Transforma todos os botões criados em tags, servindo para chamar em uma função
                lista_botoes[i].Click += Clicar_botao; //Caso ele seja clicado, ele vai chamar a função Clicar_botao
                this.Controls.Add(lista_botoes[i]); // Adiciona o botão na interface
            }
        }
        private void Clicar_botao(object sender, EventArgs e) //Quando o botão é apertado, ele pega o índice dele e passa pra uma variável drive e encerra a interface
        {
            var botao = sender as Button; 
            // Tag holds an int, so the conversion gives back the index in filepath.
            drive = Convert.ToInt32(botao.Tag); //Tag do botão = drive
            this.Close(); // Encerra o interface
        }
        private void Form2_Load(object sender, EventArgs e)
        {

        }
    }
}
