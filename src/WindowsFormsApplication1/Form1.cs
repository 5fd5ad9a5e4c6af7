using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTuner;
using System.Collections;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each array is indexed by position 0 to 155 and the three arrays stay aligned, so index i
        /// is the same channel in all of them.
        /// </summary>
        TextBox[] listaTextBox; // Cria uma lista de TextBox com 156 posições
        ComboBox[] listaComboBox; // Cria uma lista de ComboBox com 156 posições
        Label[] listaLabels; // Cria uma lista de Labels com 156 posições
        /// <summary>
        /// Holds one "&lt;drive&gt;\line-up.csv" path per connected instrument; its Count drives
        /// the status text and which save or open branch runs.
        /// </summary>
        ArrayList file_path = new ArrayList();// Criar uma array de diversos drives que vai ser passado como parametro para Form2
        /// <summary>
        /// Names of USB drives that are not instruments, counted by contador_outros.
        /// </summary>
        ArrayList outros_drives = new ArrayList(); //Criar uma array de diversos drives que vai ser verificao se o drive esta carregado no PC
        ToolStripStatusLabel toolStripStatusLabel1 = new ToolStripStatusLabel(); //Cria a variável toolStripStatusLabel1
        const string simbolos_proibidos = @"[^A-Za-z0-9 _.&!-]"; // Símbolos não permitidos no nome do canal

        public Form1()
        {
            InitializeComponent();
            // The manager is created before the disk scan so that already-connected instruments
            // are listed before the form loads.
            manager = new UsbManager(); //Cria uma instancia de UsbManager
            // Obtain the computers available USB disks
            UsbDiskCollection disks = manager.GetAvailableDisks(); // Cria uma lista que armazena todos os drives que estão conectados no PC
            foreach (UsbDisk disk in disks)// Para cada drive que está conectado no PC, faça:
            {
                // A disk is treated as an instrument only when its reported Size is exactly 8192;
                // any other size goes to outros_drives.
                if (disk.Size == 8192) // Se o valor do drive for igual á 8192 ( tamanho do equipamento)
                {
                    // The path is built from the drive name plus "\line-up.csv", and later code
                    // strips that suffix by fixed character counts.
                    string caminhoDrive = disk.Name + "\\line-up.csv"; //Cria uma variável com o caminho para pegar o arquivo
                    file_path.Add(caminhoDrive); //Adiciona o arquivo no caminho na Array file_path
                    if (file_path.Count == 1)
                    {
                        toolStripStatusLabel1.Text = file_path.Count.ToString() + " Equipamento Conectado";
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = file_path.Count.ToString() + " Equipamentos Conectados";
                    }

                }
                if (disk.Size != 8192) // Se o valor do drive for diferente de 8192 ( tamanho do equipamento)
                {
                    outros_drives.Add(disk.Name); //Adiciona o arquivo na array drives
                    contador_outros++;
                }
            }
            // Subscription happens after the initial scan, so a disk present at startup is listed
            // by the scan and not again by an Added event.
            manager.StateChanged += DoStateChanged; // Handler que recebe o evento no StateChanged
        }

        /// <summary>
        /// Keeps file_path and the status text in step with USB arrivals and removals, comparing
        /// the state by its enum name.
        /// </summary>
        private void DoStateChanged(UsbStateChangedEventArgs e) // Esse método é o que fica esperando algum equipamento ser adicionado ou removico da array disk
        {
            if (e.State.ToString() == "Added")
            {
                if (e.Disk.Size == 8192) // Se o valor do drive for igual á 8192 ( tamanho do equipamento)
                {
                    string caminhoDrive = e.Disk.Name + "\\line-up.csv"; //Cria uma variável com o caminho para pegar o arquivo
                    file_path.Add(caminhoDrive); //Adiciona o arquivo na array file_path
                    if (file_path.Count == 1)
                    {
                        toolStripStatusLabel1.Text = file_path.Count.ToString() + " Equipamento Conectado";
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = file_path.Count.ToString() + " Equipamentos Conectados";
                    }
                }
                if (e.Disk.Size != 8192)
                {
                    outros_drives.Add(e.Disk.Name); //Adiciona o arquivo na array drives
                    contador_outros++;
                }
            }
            // Both Removing and Removed take this branch; the second event finds no matching path
            // and changes nothing.
            if (e.State.ToString()=="Removing" || e.State.ToString()=="Removed") //Se o estado for Removing ou Removed ele ira remover o drive das areas file_path e drives
            {
                foreach(string drive in outros_drives)
                {
                    if(e.Disk.Name == drive)
                    {
                        contador_outros--;
                        outros_drives.Remove(drive); // Remove o drive, para o evento seguinte não o contar de novo
                        break;
                    }
                }
                foreach (string caminho in file_path)// Para cada caminho que está na array file_path, faça:
                {
                    // The match has to use the same "\line-up.csv" suffix as when the path was
                    // added, or the entry is never removed.
                    if (caminho == e.Disk.Name + "\\line-up.csv")// Se o caminho for o do drive removido, ele irá remover
                    {
                        file_path.Remove(e.Disk.Name + "\\line-up.csv");
                        if (file_path.Count == 0)
                        {
                            toolStripStatusLabel1.Text = "Equipamento desconectado";
                        }
                        else if (file_path.Count == 1)
                        {
                            toolStripStatusLabel1.Text = file_path.Count.ToString() + " Equipamento Conectado";
                        }
                        else
                        {
                            toolStripStatusLabel1.Text = file_path.Count.ToString() + " Equipamentos Conectados";
                        }
                        // The break is required because Remove changes file_path while the foreach
                        // is still enumerating it; continuing would throw.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the 156 name boxes, type combos and channel labels in three columns of 52 rows,
        /// then adds the status strip.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) // Carregamento de página e algumas caixas
        {
            // Only indexes 0 to 155 are filled; the element at 156 stays null.
            listaTextBox = new TextBox[157]; //TextBox recebe os 157 valores, onde 156 usa-se no programa e um para não dar erro de array
            listaComboBox = new ComboBox[157]; //ComboBox recebe os 157 valores, onde 156 usa-se no programa e um para não dar erro de array
            listaLabels = new Label[157]; ////Label recebe os 157 valores, onde 156 usa-se no programa e um para não dar erro de array

            for (int i = 0; i < 156; i++)
            {
                #region Caixa de Texto
                listaTextBox[i] = new TextBox(); // Recebe caixas de textos como variável para listaTextBoxs

                // Rows 0-51 go in column 1, 52-103 in column 2 and 104-155 in column 3, each 24 px
                // apart. Example: i = 60 gives y = 80 + 8*24 = 272.
                if (i <= 51) // Se o i for menor ou igual á 51, faça
                {
                    listaTextBox[i].Location = new Point(49, 80 + (i * 24));
                }
                if (i > 51 && i < 104) //Se o i for maior que  51 e menor que 104, faça
                {
                    listaTextBox[i].Location = new Point(450, 80 + ((i - 52) * 24));
                }
                if (i >= 104)// Se o i for maior ou igual á 104, faça
                {
                    listaTextBox[i].Location = new Point(851, 80 + ((i - 104) * 24));
                }
                // The instrument stores channel names of at most 8 characters.
                listaTextBox[i].MaxLength = 8; //Coloca no máximo o texto dentro da caixa de texto 8
                listaTextBox[i].Name = "CaixadeTexto" + i; // O nome da caixa de texto
                listaTextBox[i].Size = new Size(227, 20); // Tamanho da caixa de texto
                listaTextBox[i].Enabled = true; // Habilita a caixa de texto quando a forma iniciar
                listaTextBox[i].CharacterCasing = CharacterCasing.Upper; //deixa o texto escrito na caixa de texto em maiúsculo

                //Event Handler
                listaTextBox[i].TextChanged += new EventHandler(validateTextCharacterCustomized); // Essa é função que vai ser chamada quando usuario digita em uma caixa de texto
                listaTextBox[i].KeyPress += new KeyPressEventHandler(apertar_tecla); // Essa é função que vai ser chamada quando usuario aperta alguma tecla

                this.Controls.Add(listaTextBox[i]); //Adiciona a caixa de texto na interface (mostrar a caixa de texto)
                #endregion
                #region Caixa Combinada
                listaComboBox[i] = new ComboBox(); // Recebe caixas combinadas como variável para listaComboBox
                listaComboBox[i].Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0); // Tamanho da fonte na caixa Combinada
                listaComboBox[i].FormattingEnabled = true; // Variavel true 
                listaComboBox[i].Items.AddRange(new object[] {
                        "Digital",
                        "Analógico",
                        "Vago"}); // Adiciona os elementos na caixa Combinada
                if (i <= 51) // Se o i for menor ou igual á 51, faça
                {
                    listaComboBox[i].Location = new Point(282, 80 + (i * 24));
                }
                if (i > 51 && i < 104)//Se o i for maior que  51 e menor que 104, faça
                {
                    listaComboBox[i].Location = new Point(683, 80 + ((i - 52) * 24));
                }
                if (i >= 104) // Se o i for maior ou igual á 104, faça
                {
                    listaComboBox[i].Location = new Point(1084, 80 + ((i - 104) * 24));
                }
                listaComboBox[i].Name = "CaixadeCombo" + i; //Nome da caixa combinada
                listaComboBox[i].Size = new Size(118, 20); // Tamanho da caixa combinada
                // DropDownList limits the combo to the three listed items, so the writers only
                // ever see "Digital", "Analógico", "Vago" or an empty value.
                listaComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList; // Interação dos elementos na caixa combinada

                this.Controls.Add(listaComboBox[i]); //Adiciona a caixa combinada na interface (mostrar a caixa combinada)
#endregion
                #region Labels
                listaLabels[i] = new Label(); //Recebe os labels como variável para listaLabels
                listaLabels[i].AutoSize = true;// Ajusta a quantidade de espaço dentro da label dependendo do tamanho que tem
                if (i <= 51) // Se o i for menor ou igual á 51, faça
                {
                    // Labels sit 3 px lower than the boxes so the text lines up with them.
                    listaLabels[i].Location = new Point(20, 83 + (i * 24));
                }
                if (i > 51 && i < 104) // Se o i for maior que  51 e menor que 104, faça
                {
                    listaLabels[i].Location = new Point(421, 83 + ((i - 52) * 24));
                }
                if (i >= 104) // Se o i for maior ou igual á 104, faça
                {
                    listaLabels[i].Location = new Point(822, 83 + ((i - 104) * 24));
                }
                listaLabels[i].Name = "label" + i; // Nome da label
                listaLabels[i].Size = new Size(35, 25); //Tamanho da label
                listaLabels[i].Enabled = true; //Habilita a label quando começar o programa
                if (i < 156) // Se o i for menor que 156 faça
                {
                    // Channel numbers start at 2, so index i is channel i+2 and the line-up runs
                    // from 2 to 157.
                    listaLabels[i].Text = (i + 2).ToString(); //Os numeros que vão passar na label
                }

                this.Controls.Add(listaLabels[i]); //Adiciona o label na interface (mostrar a label)
            }
            #endregion
            //cria uma StatusStrip na interface no programa
            statusStrip1 = new StatusStrip();
            // The strip is docked at the top while the form's buttons sit at y = 25 and below, so
            // the two do not overlap.
            statusStrip1.Dock = DockStyle.Top;
            // Layout is suspended while the strip and its label are set up, then resumed once.
            statusStrip1.SuspendLayout();
            this.SuspendLayout();

            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripStatusLabel1}); //Item dentro na statusStrip1
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";



            // 
            // toolStripStatusLabel1
            // 
            //Configurações da toolStripStatusLabel1
            this.toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Bottom;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(246, 20);
            // The constructor has already set the text when instruments were found, so it is
            // replaced only when none were.
            if (file_path.Count == 0)
            {
                this.toolStripStatusLabel1.Text = "Nenhum Equipamento Conectado";
            }
            this.toolStripStatusLabel1.Alignment = ToolStripItemAlignment.Left;
            
            this.statusStrip1.Text = "statusStrip1";
            this.Controls.Add(this.statusStrip1); //Adiciona statusStrip1

            this.Name = "Form1"; //Nome do programa é Form1
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Writes the line-up to the instruments: directly when only one is connected, through
        /// Form3 when there are several.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) //Botão da interface - salvar no equipamento
        {
            if (file_path.Count == 0) //Dependendo do tamanho do file_path vai acontecer de tem só um, mais de um ou nenhum equipamento
            {
                MessageBox.Show("Equipamento não conectado - Verifique se o equipamento se encontra na tela Atualização de Lineup de canais");
            }
            if (file_path.Count == 1) //Só um equipamento
            {
                // The StreamWriter is created with no encoding argument, unlike the local save in
                // button4_Click, which uses ASCII.
                StreamWriter sw = new StreamWriter(file_path[0].ToString()); // Recebe o file_path como variável para o StreamWriter com a variável sw
                #region Escrever as letras no StreamWriter -> sw
                for (int x = 0; x < 156; x++) //Para cada letra, faça:
                {
                    sw.Write(listaLabels[x].Text); // Recebe o texto da label (número) como variável para StreamWriter
                    // Each line has the form number,"NAME","T". Example: 2,"GLOBO","D".
                    sw.Write(",\"" + listaTextBox[x].Text + "\","); // Recebe o texto da caixa de texto como variável para StreamWriter
                    // A combo with no selection gets the empty type "", so each channel keeps
                    // its own line.
                    if (listaComboBox[x].Text.Equals("Digital")) //Se a caixa de combo presente for igual á Digital, faça:
                    {
                        sw.WriteLine("\"D\""); // Caso verdade, escreve a letra "D" dentro do StreamWriter
                    }
                    if (listaComboBox[x].Text.Equals("Analógico")) //Se a caixa de combo presente for igual á Analógico, faça:
                    {
                        sw.WriteLine("\"A\""); // Caso verdade, escreve a letra "A" dentro do StreamWriter
                    }
                    if (listaComboBox[x].Text.Equals("Vago")) //Se a caixa de combo presente for igual á Vago, faça:
                        {
                            sw.WriteLine("\"V\""); // Caso verdade, escreve a letra "V" dentro do StreamWriter
                        }
                    if (listaComboBox[x].Text.Equals("")) //Se a caixa de combo estiver sem tipo escolhido, faça:
                    {
                        sw.WriteLine("\"\""); // Escreve o tipo vazio e termina a linha, para o canal não se juntar ao próximo
                    }
                }
                #endregion
                sw.Close(); // Fecha o arquivo csv

                MessageBox.Show("Arquivo salvo no equipamento, ele já pode ser desconectado"); // Mensagem de sucesso
            }

            if (file_path.Count > 1) // Quando terá mais de um equipamento
            {
                Form3 form3 = new Form3();
                form3.pegar_drives(file_path); // Pega o file_path para dentro dentro do Form3
                form3.ShowDialog(); // Abrir o Form3
                // -2 is Form3's value when no choice was made, for example when the dialog is
                // closed; -1 means all instruments.
                if (form3.drive != -2) // Se o drive no Form3 for diferente de -2, caso contrário vai ter um erro
                {
                    if (form3.drive == -1) // Se o drive for igual á -1 quer dizer que foi escolhido o botão com escrito Todos na forma3
                    {
                        foreach (string lineup_Path in file_path) // Para cada arquivo guardado na file_path faça:
                        {
                            StreamWriter sw = new StreamWriter(lineup_Path); // Recebe o lineup_Path como variável para o StreamWriter com a variável sw
                            for (int i = 0; i < 156; i++) //Para cada letra, faça:
                            {
                                sw.Write(listaLabels[i].Text); // Recebe o texto da label (número) como variável para StreamWriter
                                sw.Write(",\"" + listaTextBox[i].Text + "\","); // Recebe o texto da caixa de texto como variável para StreamWriter
                                if (listaComboBox[i].Text.Equals("Digital")) //Se a caixa de combo presente for igual á Digital, faça:
                                {
                                    sw.WriteLine("\"D\""); // Caso verdade, escreve a letra "D" dentro do StreamWriter

                                }
                                if (listaComboBox[i].Text.Equals("Analógico")) //Se a caixa de combo presente for igual á Analógico, faça:
                                {
                                    sw.WriteLine("\"A\""); // Caso verdade, escreve a letra "A" dentro do StreamWriter
                                }
                                if (listaComboBox[i].Text.Equals("Vago")) //Se a caixa de combo presente for igual á Vago, faça:
                                {
                                    sw.WriteLine("\"V\""); // Caso verdade, escreve a letra "V" dentro do StreamWriter
                                }
                                if (listaComboBox[i].Text.Equals("")) //Se a caixa de combo estiver sem tipo escolhido, faça:
                                {
                                    sw.WriteLine("\"\""); // Escreve o tipo vazio e termina a linha, para o canal não se juntar ao próximo
                                }
                            }
                            sw.Close(); // Fecha o arquivo csv
                        }
                        MessageBox.Show("Arquivo salvo nos equipamentos, eles já podem ser desconectados"); // Mensagem de sucesso
                    }
                    else // Se o drive não for igual á -1
                    {
                        StreamWriter sw = new StreamWriter(file_path[form3.drive].ToString()); // Recebe o file_path como variável para o StreamWriter com a variável sw
                        {
                            #region Escrever as letras no StreamWriter -> sw
                            for (int x = 0; x < 156; x++) //Para cada letra, faça:
                            {
                                sw.Write(listaLabels[x].Text); // Recebe o texto da label (número) como variável para StreamWriter
                                sw.Write(",\"" + listaTextBox[x].Text + "\","); // Recebe o texto da caixa de texto como variável para StreamWriter
                                if (listaComboBox[x].Text.Equals("Digital")) //Se a caixa de combo presente for igual á Digital, faça:
                                {
                                    sw.WriteLine("\"D\""); // Caso verdade, escreve a letra "D" dentro do StreamWriter
                                }
                                if (listaComboBox[x].Text.Equals("Analógico")) //Se a caixa de combo presente for igual á Analógico, faça:
                                {
                                    sw.WriteLine("\"A\""); // Caso verdade, escreve a letra "A" dentro do StreamWriter
                                }
                                if (listaComboBox[x].Text.Equals("Vago")) //Se a caixa de combo presente for igual á Vago, faça:
                                {
                                    sw.WriteLine("\"V\""); // Caso verdade, escreve a letra "V" dentro do StreamWriter
                                }
                                if (listaComboBox[x].Text.Equals("")) //Se a caixa de combo estiver sem tipo escolhido, faça:
                                {
                                    sw.WriteLine("\"\""); // Escreve o tipo vazio e termina a linha, para o canal não se juntar ao próximo
                                }
                            }
                            sw.Close(); // Fecha o arquivo csv
                            // Remove(2, 12) drops "\line-up.csv" after the two-character drive
                            // name. Example: "E:\line-up.csv" is shown as "E:".
                            MessageBox.Show(string.Format("Arquivo salvo no equipamento {0}, ele já pode ser desconectado", file_path[form3.drive].ToString().Remove(2, 12))); // Mensagem de sucesso
                        }
                        #endregion
                    }
                }


            }   
        }
        private void button3_Click(object sender, EventArgs e) // Botão da interface - Limpar
        {
            for (int i = 0; i < 156; i++) // Para cada caixa de texto presente na interface, apagar
            {
                listaTextBox[i].Text = string.Empty;
            }
        }

        /// <summary>
        /// Loads the line-up from an instrument, asking through Form2 which one to use when several
        /// are connected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) //Botão da interface - abrir do equipamento
        {
            #region Apagar o que está na tela
            // Only the name boxes are cleared; the combos keep their selection until a file line
            // sets them again.
            for (int i = 0; i < 156; i++) //Apaga o que tem dentro da caixa de texto quando voltar a abrir
            {
                listaTextBox[i].Text = string.Empty;
            }
            #endregion
            if (file_path.Count > 1) //Quando o file_path for maior que 1, faça:
            {
                Form2 form2 = new Form2();
                form2.pegar_drives(file_path); // Pega o file_path para dentro do Form2
                form2.ShowDialog(); // Abrir o Form2
                // -2 means Form2 was closed without a button being pressed, so nothing is read.
                if (form2.drive != -2) // Se o drive no Form2 for diferente de -2, se o if deu falso, dá um erro no programa
                {
                    if (File.Exists(file_path[form2.drive].ToString()) && file_path != null) // Se o arquivo existir e não for nulo, faça:
                    {
                        StreamReader sr = new StreamReader(file_path[form2.drive].ToString()); // Recebe o file_path como variável para o streamReader com a variável sr
                        string str = sr.ReadToEnd(); //String que vai ler todo o arquivo dentro do StreamReader e armazenar na string
                        #region Faz a leitura do StreamReader
                        int numero_canal; // número do canal lido do arquivo
                        char[] separadores = {
                                        '\r',
                                        '\n',
                                        ',' }; //variável char que o separador do StreamReader é esse
                        // Splitting on CR, LF and comma with empty parts removed turns each line
                        // into three tokens: number, quoted name, quoted type.
                        string[] words = str.Split(separadores, StringSplitOptions.RemoveEmptyEntries); //String que vai separar o StreamReader com o separador
                        // The upper bound keeps the type token, read at i+2, inside the array; a
                        // record cut short at the end of the file is left unread.
                        for (int i = 0; i < words.Count() - 2; i++) // O i vai até a antepenúltima palavra, para words[2 + i] estar dentro da string words
                        {
                            // Only a token that parses as an integer starts a record; quoted name
                            // and type tokens fail the parse and are skipped.
                            if (int.TryParse(words[i], out numero_canal)) // Se a palavra da caixa de texto (words) for integer, faça:
                            {
                                for (int j = 0; j < 156; j++) // Para cada caixa de texto presente na interface, faça:
                                {
                                    // The record goes to the box whose label holds the same
                                    // channel number, so the order of lines in the file does not
                                    // matter.
                                    if (numero_canal == Convert.ToInt32(listaLabels[j].Text)) // Se o número do canal for igual ao da label, faça:
                                    {
                                        // This is the only reader that filters the name. It keeps
                                        // the quotes, which the following Trim removes, so a name
                                        // made only of digits is not taken for a channel number.
                                        words[i + 1] = Regex.Replace(words[i + 1], "[^A-Z.&\\-_0-9 !\"]", ""); // Símbolos presente dentro dessa área é permitida
                                        listaTextBox[j].Text = words[i + 1].Trim('"');// Transformar o que o word está lendo para o texto da caixa de texto
                                        // The checks run in the order D, A, V and the last match
                                        // wins, so a token holding several of these letters ends
                                        // up with the last one.
                                        if (words[2 + i].Contains("D")) //Se a palavra for igual á D, faça:
                                        {
                                            listaComboBox[j].SelectedIndex = 0; // índice da caixa de combo é 0, que é o "Digital" 
                                        }
                                        if (words[2 + i].Contains("A")) //Se a palavra for igual á A, faça:
                                        {
                                            listaComboBox[j].SelectedIndex = 1; // índice da caixa de combo é 1, que é o "Analógico" 
                                        }
                                        if (words[2 + i].Contains("V")) //Se a palavra for igual á V, faça:
                                        {
                                            listaComboBox[j].SelectedIndex = 2; // índice da caixa de combo é 2, que é o "Vago" 
                                        }
                                    }
                                }
                            }


                        }
                        sr.Close();// Fecha o arquivo csv
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show("Arquivo não existe arquivo de lineup ou equipamento não conectado"); // Mensagem de quando o Form2 apresentar falha
                    }
                }
            } else //Quando o file_path for menor que 1, faça:
            {
                if (file_path.Count == 0) //Quando o file_path for igual á 0, faça:
                {
                    MessageBox.Show("Arquivo não existe arquivo de lineup ou equipamento não conectado");
                }
                else // quando o file_path for diferente de 0, faça:
                {
                    if (File.Exists(file_path[0].ToString()) && file_path != null) // Se o arquivo existir e não for nulo, faça:
                    {
                        StreamReader sr = new StreamReader(file_path[0].ToString()); // Recebe o file_path como variável para o streamReader com a variável sr
                        string str = sr.ReadToEnd(); //String que vai ler todo o arquivo dentro do StreamReader e armazenar na string
                        int contador = 0; // iterador nativo          
                        #region Faz a leitura do StreamReader
                        int numero_canal; // número do canal lido do arquivo
                        char[] separadores = {
                                        '\r',
                                        '\n',
                                        ',' }; //variável char que o separador do StreamReader é esse
                        string[] words = str.Split(separadores, StringSplitOptions.RemoveEmptyEntries); //String que vai separar o StreamReader com o separador
                        // Same parsing as the multi-instrument branch, but without the character
                        // filter on the name.
                        for (; contador < words.Count() - 2; contador++) // O contador vai até a antepenúltima palavra, para words[2 + contador] estar dentro da string words
                        {
                            if (int.TryParse(words[contador], out numero_canal)) // Se a palavra da caixa de texto (words) for integer, faça:
                            {
                                for (int j = 0; j < 156; j++) // Para cada caixa de texto presente na interface, faça:
                                {
                                    if (numero_canal == Convert.ToInt32(listaLabels[j].Text)) // Se o número do canal for igual ao da label, faça:
                                    {
                                        listaTextBox[j].Text = words[contador + 1].Trim('"');// Transformar o que o word está lendo para o texto da caixa de texto
                                        if (words[2 + contador].Contains("D")) //Se a palavra for igual á D, faça:
                                        {
                                            listaComboBox[j].SelectedIndex = 0; // índice da caixa de combo é 0, que é o "Digital" 
                                        }
                                        if (words[2 + contador].Contains("A")) //Se a palavra for igual á A, faça:
                                        {
                                            listaComboBox[j].SelectedIndex = 1; // índice da caixa de combo é 1, que é o "Analógico" 
                                        }
                                        if (words[2 + contador].Contains("V")) //Se a palavra for igual á V, faça:
                                        {
                                            listaComboBox[j].SelectedIndex = 2; // índice da caixa de combo é 2, que é o "Vago" 
                                        }
                                    }
                                }
                            }


                        }
                        sr.Close();// Fecha o arquivo csv
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show("Arquivo não existe arquivo de lineup ou equipamento não conectado"); // Mensagem de quando o Form2 apresentar falha
                    }
                }
            }
        }

        /// <summary>
        /// Saves the line-up to a file the user picks, in ASCII, in the same line format used for
        /// the instrument.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) // Botão da interface - salvar
        {
            SaveFileDialog save_dialog = new SaveFileDialog(); // Abrir a caixa de dialogo
            save_dialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*"; //Filtro de arquivos que vai ser gravado para exportar
            save_dialog.FilterIndex = 2; 
            save_dialog.RestoreDirectory = true; // retornar o diretório no computador
            if (save_dialog.ShowDialog() == DialogResult.OK) //Quando clicar no botão ok na janela Salvar, faça:
            {
                #region Salvar o arquivo csv com a codificação ANSI (ASCII)
                FileStream arquivo = new FileStream(save_dialog.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                // With ASCII, characters above 127 are written as '?'.
                StreamWriter sw = new StreamWriter(arquivo, Encoding.ASCII);
                for (int j = 0; j < 156; j++)//Para cada letra, faça:
                {
                    sw.Write(listaLabels[j].Text); // Recebe o texto da label (número) como variável para StreamWriter
                    sw.Write(",\"" + listaTextBox[j].Text + "\","); // Recebe o texto da caixa de texto como variável para StreamWriter
                    if (listaComboBox[j].Text.Equals("Digital")) //Se a caixa de combo presente for igual á Digital, faça:
                    {
                        sw.WriteLine("\"D\""); // Caso verdade, escreve a letra "D" dentro do StreamWriter
                    }
                    if (listaComboBox[j].Text.Equals("Analógico")) //Se a caixa de combo presente for igual á Analógico, faça:
                    {
                        sw.WriteLine("\"A\""); // Caso verdade, escreve a letra "A" dentro do StreamWriter
                    }
                    if (listaComboBox[j].Text.Equals("Vago")) //Se a caixa de combo presente for igual á Vago, faça:
                    {
                        sw.WriteLine("\"V\""); // Caso verdade, escreve a letra "V" dentro do StreamWriter
                    }
                    if (listaComboBox[j].Text.Equals("")) //Se a caixa de combo estiver sem tipo escolhido, faça:
                    {
                        sw.WriteLine("\"\""); // Escreve o tipo vazio e termina a linha, para o canal não se juntar ao próximo
                    }
                }
                #endregion
                sw.Close(); // Fecha o arquivo csv
                
            }
        }
        /// <summary>
        /// Runs on every change, so typed or pasted characters outside A-Z, a-z, 0-9, space, _ .
        /// &amp; ! - are removed at once.
        /// </summary>
        private void validateTextCharacterCustomized(object sender, EventArgs e) //Uso na caixa de texto para saber se os textos é válidos
        {
            TextBox currentTextBox = (TextBox)sender;
            // Setting Text from inside TextChanged raises the event again; the second pass finds
            // nothing to remove, which ends the repeat.
            currentTextBox.Text = Regex.Replace(currentTextBox.Text, simbolos_proibidos, ""); //Símbolos não permitido dentro da caixa de texto
        }
        private void apertar_tecla(object sender, KeyPressEventArgs e) //Uso na caixa de texto para saber se a tecla apertada aconteceu na interface
        {
            // Recusa a tecla proibida, como em validateTextCharacterCustomized; teclas de controle,
            // como o Backspace, passam
            e.Handled = !char.IsControl(e.KeyChar) && Regex.IsMatch(e.KeyChar.ToString(), simbolos_proibidos);
        }

        /// <summary>
        /// Loads a line-up from a local file with the same parsing as the single-instrument read.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) //Botão da interface - abrir
        {
            OpenFileDialog open_dialog = new OpenFileDialog(); // Abrir a caixa de dialogo
            DialogResult resultado_botao = open_dialog.ShowDialog(); // Se for clicado no open_dialog, pegar o result que vai ser no caso OK
            if (resultado_botao == DialogResult.OK) // Se resultado_botao for igual á OK, faça:
            {
                string name_file = open_dialog.FileName; // Pegar o valor da variável file aberto no open_dialog
                try // tentar ler o arquivo
                {
                    // Reading the whole file at once means no reader needs to be closed
                    // afterwards.
                    string text = File.ReadAllText(name_file); // Ler o arquivo
                    #region Ler o arquivo dentro da StreamReader
                    int contador = 0; // Iterador nativo
                    int numero_canal; // número do canal lido do arquivo
                    char[] separadores = {
                        '\r',
                        '\n',
                        ',' }; //variável char que o separador do StreamReader é esse
                    string[] words = text.Split(separadores, StringSplitOptions.RemoveEmptyEntries); //String que vai separar o StreamReader com o separador
                    // A record cut short at the end of the file is left unread, so the
                    // words[2 + contador] read stays inside the array.
                    for (; contador < words.Count() - 2; contador++)//O contador vai até a antepenúltima palavra, para words[2 + contador] estar dentro da string words
                    {
                        if (int.TryParse(words[contador], out numero_canal))//Se a palavra da caixa de texto (words) for integer, faça:
                        {
                            for (int j = 0; j < 156; j++)// Para cada caixa de texto presente na interface, faça:
                            {
                                if (numero_canal == Convert.ToInt32(listaLabels[j].Text))//Se o número do canal for igual ao da label, faça:
                                {
                                    listaTextBox[j].Text = words[contador + 1].Trim('"');// Transformar o que o word está lendo para o texto da caixa de texto
                                    if (words[2 + contador].Contains("D")) //Se a palavra for igual á D, faça:
                                    {
                                        listaComboBox[j].SelectedIndex = 0; // índice da caixa de combo é 0, que é o "Digital" 
                                    }
                                    if (words[2 + contador].Contains("A")) //Se a palavra for igual á A, faça:
                                    {
                                        listaComboBox[j].SelectedIndex = 1; // índice da caixa de combo é 1, que é o "Analógico" 
                                    }
                                    if (words[2 + contador].Contains("V")) //Se a palavra for igual á V, faça:
                                    {
                                        listaComboBox[j].SelectedIndex = 2; // índice da caixa de combo é 2, que é o "Vago" 
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                #region // Catch
                catch (IOException) //capturar o erro
                {
                    MessageBox.Show("Não foi possível ler o arquivo " + name_file); // Mensagem de quando o arquivo está bloqueado ou não pode ser lido
                }
                #endregion
            }
        }
    }
}
