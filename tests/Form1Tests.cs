/*
 * Drives Form1 end to end through Programa and checks its results. Each test starts the form in a
 * fresh folder whose usb-disks.txt lists USB disks, one "<name> <size>" per line. It then clicks
 * buttons and answers, in order, every dialog they open. Finally it checks the channel boxes, the
 * status strip, the recorded message texts and the line-up files written under that folder.
 * Channel c is read through controls numbered c - 2, so channels run from 2 to 157.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Expected message when no instrument is connected, or the chosen one holds no line-up
        /// file; shared by several tests.
        /// </summary>
        const string SemEquipamentoParaAbrir = "Arquivo não existe arquivo de lineup ou equipamento não conectado";

        [Fact]
        public void Inicio_mostra_os_156_canais_os_botoes_e_nenhum_equipamento()
        {
            using (Programa p = new Programa())
            {
                Assert.Equal("TSW500CATV - Lista de Canais", p.Form.Text);
                // Range(2, 156) gives 2 through 157, so label0 must show "2" and label155 must
                // show "157".
                Assert.Equal(Enumerable.Range(2, 156).Select(n => n.ToString()), Enumerable.Range(0, 156).Select(i => p.Form.Controls["label" + i].Text));
                Assert.Equal(new[] { "Digital", "Analógico", "Vago" }, p.Tipo(157).Items.Cast<string>());
                // Sorted by text, so the assertion does not depend on the order the form adds its
                // buttons.
                Assert.Equal(new[] { "Abrir", "Abrir do equipamento", "Limpar", "Salvar", "Salvar no equipamento" }, p.Form.Controls.OfType<Button>().Select(b => b.Text).OrderBy(t => t));
                Assert.Equal("Nenhum Equipamento Conectado", p.Status);

                // With no disks, each instrument button must open exactly one message box,
                // answered by Ok; their texts are checked together below.
                p.Clicar("Abrir do equipamento", p.Ok);
                p.Clicar("Salvar no equipamento", p.Ok);
                Assert.Equal(new[] { SemEquipamentoParaAbrir, "Equipamento não conectado - Verifique se o equipamento se encontra na tela Atualização de Lineup de canais" }, p.Mensagens);
            }
        }

        [Fact]
        public void Inicio_conta_como_equipamento_so_o_disco_de_8192_bytes()
        {
            // Only disks of exactly 8192 bytes count as instruments: E and G do, while F at
            // 16008609792 bytes does not, which gives 2.
            using (Programa p = new Programa("E: 8192", "F: 16008609792", "G: 8192"))
            {
                Assert.Equal("2 Equipamentos Conectados", p.Status);
            }
        }

        [Fact]
        public void Equipamento_ligado_e_desligado_com_o_programa_aberto()
        {
            using (Programa p = new Programa("E: 8192"))
            {
                Assert.Equal("1 Equipamento Conectado", p.Status);
                p.Discos("E: 8192", "F: 8192", "G: 4096");
                // 1500 ms lets the manager's 1000 ms timer tick at least once on the polled
                // message loop. After the tick, E stays, F (8192) is new and G (4096) is ignored,
                // which gives 2.
                p.Esperar(1500);
                Assert.Equal("2 Equipamentos Conectados", p.Status);
                p.Discos("G: 4096");
                p.Esperar(1500);
                Assert.Equal("Equipamento desconectado", p.Status);
                p.Clicar("Salvar no equipamento", p.Ok);
                // The only remaining disk is G, which is too small, so saving must answer with a
                // message and write nothing to it.
                Assert.False(File.Exists(Path.Combine(p.Pasta, "G:\\line-up.csv")));
            }
        }

        [Fact]
        public void Abrir_do_equipamento()
        {
            using (Programa p = new Programa("E: 8192"))
            {
                // The last record has no type token.
                File.WriteAllText(Path.Combine(p.Pasta, "E:\\line-up.csv"), "2,\"GLOBO\",\"D\"\r\n157,\"ULTIMO\",\"A\"\r\n3,\"\",");
                // Channel 4 is absent from the file, so opening must also clear names that the
                // file does not list.
                p.Nome(4).Text = "VELHO";
                p.Clicar("Abrir do equipamento");
                Assert.Equal(new[] { "GLOBO", "", "", "ULTIMO" }, new[] { 2, 3, 4, 157 }.Select(c => p.Nome(c).Text));
                Assert.Equal(new[] { "Digital", "Analógico" }, new[] { 2, 157 }.Select(c => p.Tipo(c).Text));
            }
        }

        [Fact]
        public void Abrir_de_um_de_varios_equipamentos()
        {
            // Twelve 8192-byte disks named E through P, so the chooser gets buttons Botoes0 to
            // Botoes11.
            using (Programa p = new Programa(Enumerable.Range(0, 12).Select(n => (char)('E' + n) + ": 8192").ToArray()))
            {
                File.WriteAllText(Path.Combine(p.Pasta, "F:\\line-up.csv"), "5,\"SBT 2!\",\"V\"\r\n7,\"123\",\"D\"\r\n6,\"\",");
                Form escolha = null;
                p.Clicar("Abrir do equipamento", dialogo => { escolha = dialogo; dialogo.Close(); });
                // Twelve instruments: the 11th button starts a second row at the left.
                Assert.Equal(new[] { "E:\\", "P:\\" }, new[] { "Botoes0", "Botoes11" }.Select(b => escolha.Controls[b].Text));
                // Same left edge and 100 pixels lower, which matches the Form3 layout of 70 pixels
                // per column and 100 per row with ten per row.
                Assert.Equal(escolha.Controls["Botoes0"].Left, escolha.Controls["Botoes10"].Left);
                Assert.Equal(escolha.Controls["Botoes0"].Top + 100, escolha.Controls["Botoes10"].Top);
                // Closing the chooser without a choice must load nothing.
                Assert.Equal("", p.Nome(5).Text);

                p.Clicar("Abrir do equipamento", Programa.Botao("F:\\"));
                // A name made only of digits stays a name, and does not fill channel 123.
                Assert.Equal(new[] { "SBT 2!", "123", "" }, new[] { 5, 7, 123 }.Select(c => p.Nome(c).Text));
                // The type token "V" maps to "Vago", as "D" maps to Digital and "A" to Analógico.
                Assert.Equal("Vago", p.Tipo(5).Text);

                // G holds no line-up file, so choosing it must give the missing-file message.
                p.Clicar("Abrir do equipamento", Programa.Botao("G:\\"), p.Ok);
                Assert.Equal(new[] { SemEquipamentoParaAbrir }, p.Mensagens);
            }
        }

        [Fact]
        public void Salvar_no_equipamento()
        {
            using (Programa p = new Programa("E: 8192"))
            {
                p.Nome(2).Text = "GLOBO";
                p.Tipo(2).SelectedIndex = 0;
                p.Clicar("Salvar no equipamento", p.Ok);
                // Each line is channel,"name","type"; a channel with no type chosen is written
                // with an empty quoted type.
                Assert.StartsWith("2,\"GLOBO\",\"D\"" + Environment.NewLine + "3,\"\",\"\"" + Environment.NewLine + "4,", p.Ler("E:\\line-up.csv"));
                Assert.Equal(new[] { "Arquivo salvo no equipamento, ele já pode ser desconectado" }, p.Mensagens);
            }
        }

        [Fact]
        public void Salvar_em_um_de_varios_equipamentos_em_todos_ou_em_nenhum()
        {
            using (Programa p = new Programa("E: 8192", "F: 8192"))
            {
                string e = Path.Combine(p.Pasta, "E:\\line-up.csv");
                p.Nome(157).Text = "ULTIMO";
                // Index 2 is Vago and is saved as "V"; index 0 saves "D" and index 1 saves "A".
                p.Tipo(157).SelectedIndex = 2;
                p.Clicar("Salvar no equipamento", dialogo => dialogo.Close());
                // Closing the chooser must write no file at all, so the folder still holds only
                // usb-disks.txt.
                Assert.Equal(new[] { "usb-disks.txt" }, Directory.GetFiles(p.Pasta).Select(Path.GetFileName));

                p.Clicar("Salvar no equipamento", Programa.Botao("F:\\"), p.Ok);
                Assert.EndsWith(Environment.NewLine + "157,\"ULTIMO\",\"V\"" + Environment.NewLine, p.Ler("F:\\line-up.csv"));
                Assert.False(File.Exists(e));
                Assert.Equal("Arquivo salvo no equipamento F:, ele já pode ser desconectado", p.Mensagens.Last());

                p.Clicar("Salvar no equipamento", Programa.Botao("Todos"), p.Ok);
                Assert.Equal(p.Ler("F:\\line-up.csv"), p.Ler("E:\\line-up.csv"));
                Assert.Equal("Arquivo salvo nos equipamentos, eles já podem ser desconectados", p.Mensagens.Last());
            }
        }

        [Fact]
        public void Salvar_limpar_e_abrir_um_arquivo()
        {
            using (Programa p = new Programa())
            {
                string arquivo = Path.Combine(p.Pasta, "lista.csv");
                p.Nome(2).Text = "GLOBO";
                p.Tipo(2).SelectedIndex = 0;
                p.Nome(157).Text = "ULTIMO";
                p.Tipo(157).SelectedIndex = 1;
                p.Clicar("Salvar", Programa.Arquivo(arquivo));
                string salvo = File.ReadAllText(arquivo);
                Assert.StartsWith("2,\"GLOBO\",\"D\"" + Environment.NewLine + "3,\"\",\"\"" + Environment.NewLine, salvo);
                Assert.EndsWith(Environment.NewLine + "157,\"ULTIMO\",\"A\"" + Environment.NewLine, salvo);

                // Limpar must empty the names of all 156 channels, which the file then restores.
                p.Clicar("Limpar");
                Assert.All(Enumerable.Range(2, 156), c => Assert.Equal("", p.Nome(c).Text));

                p.Clicar("Abrir", Programa.Arquivo(arquivo));
                Assert.Equal(new[] { "GLOBO", "ULTIMO" }, new[] { 2, 157 }.Select(c => p.Nome(c).Text));
                Assert.Equal(new[] { "Digital", "Analógico" }, new[] { 2, 157 }.Select(c => p.Tipo(c).Text));
            }
        }

        [Fact]
        public void Abrir_um_arquivo_cujo_ultimo_canal_nao_tem_tipo()
        {
            using (Programa p = new Programa())
            {
                string arquivo = Path.Combine(p.Pasta, "novo.csv");
                // The first line has an empty type and the last has none; opening must still load
                // the names.
                File.WriteAllText(arquivo, "2,\"GLOBO\",\"\"\r\n3,\"SBT\",");
                p.Clicar("Abrir", Programa.Arquivo(arquivo));
                Assert.Equal("GLOBO", p.Nome(2).Text);
            }
        }

        [Fact]
        public void Digitar_o_nome_de_um_canal()
        {
            using (Programa p = new Programa())
            {
                p.Digitar(p.Nome(2), "ab,cdefghij");
                // Characters sent as WM_CHAR are uppercased, the comma is dropped, and input stops
                // at eight characters, so "ab,cdefghij" becomes "ABCDEFGH".
                Assert.Equal("ABCDEFGH", p.Nome(2).Text);
                // Text pasted in is cleaned when it changes.
                p.Nome(3).Text = "A,B;C";
                // Both ',' and ';' are removed, so "A,B;C" becomes "ABC".
                Assert.Equal("ABC", p.Nome(3).Text);
            }
        }
    }
}
