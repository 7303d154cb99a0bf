/*
 * Main window for a static-analysis drawing tool. The toolbar and menu handlers turn clicks into
 * setters on graf2D, and mouse events on panelSt2D go to graf2D as well. When graf2D raises its
 * ZmenaProfilu or ZmenaSil flag, AktualizaceProfilu or AktualizaceSily copies its state back into
 * the toolbar. The buttons build graf3D and rozbor from graf2D.GetCurve(), each drawing through
 * its own Graphics from CreateGraphics. graf3DActiv and rozborActiv keep the Paint handlers from
 * touching those objects before they are built. Every handler assumes graf2D already exists, which
 * the constructor ensures by creating it before anything else can run.
 */
using System;
using System.Windows.Forms;
using Statika;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
 
namespace Statika
{
    public partial class Statika : Form
    {
        /// <summary>
        /// promenna pouziti pri updatu a paintu (jestli vyhodnotit pritomnost grafu)
        /// </summary>
        bool graf3DActiv = false;
        /// <summary>
        /// Set to true only at the end of buttonRozbor_Click, after the analysis has been computed;
        /// it stays false when the system is not statically determinate, so the analysis panel is
        /// then left undrawn.
        /// </summary>
        bool rozborActiv = false;
        
        //2D je true, 3D je false
        bool soucastJe2D = true;

        /// <summary>
        /// Graphics handed to graf2D, graf3D and rozbor; the old one is disposed when its object
        /// is replaced.
        /// </summary>
        Graphics g2D, g3D, gRozbor;

        /// <summary>
        /// Loaded with this form's type so that AktualizaceProfilu and AktualizaceSily can fetch
        /// the designer's stored icons by key, such as "tSMITvarKruh.Image", and swap the drop-down
        /// button images at run time.
        /// </summary>
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statika));

        /// <summary>
        /// The order matters here: the controls must exist before the default model is built, and
        /// AktualizaceProfilu reads graf2D.Profil, so it must run after
        /// new2DToolStripMenuItem_Click has created graf2D.
        /// </summary>
        public Statika()
        {
            // Creates every control and hooks every handler; the panel size read in
            // new2DToolStripMenuItem_Click comes from here (1200 x 350).
            InitializeComponent();
            //inicializace vychozino grafu 2D
            new2DToolStripMenuItem_Click(this, new EventArgs());
            //doplneni toolStripu o hodnoty profilu
            AktualizaceProfilu();
        }

        #region IOdatSouboru
        /// <summary>
        /// Starts an empty 3D model by replacing graf2D with a fresh Graf2D on panelSt2D, then
        /// switches the menus and status bar to 3D. Both activity flags are cleared, so the 3D and
        /// analysis panels stop repainting the graf3D and rozbor built from the previous model.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With the designer size 1200 x 350, panel is (1200, 350) and centerPoint is half of
            // it, (600, 175).
            ClassLibraryStatika.Vec2D panel = new ClassLibraryStatika.Vec2D(panelSt2D.Size.Width, panelSt2D.Size.Height);
            //stred panelu
            ClassLibraryStatika.Vec2D centerPoint = new ClassLibraryStatika.Vec2D(0.5f * panel);
            //3D
            soucastJe2D = false;
            //inicilizace vychoziho grafu
            g2D?.Dispose();
            // The previous Graphics is disposed on the line above, so the form holds only one
            // Graphics for this panel at a time; the new one goes into the Graf2D below.
            g2D = panelSt2D.CreateGraphics();
            // soucastJe2D is set just above so that the new Graf2D is built in the right
            // dimension.
            graf2D = new ClassLibraryStatika.Graf2D(panel, centerPoint, g2D, soucastJe2D);
            panelSt2D.Visible = true;
            // Must come after graf2D is replaced, because it reaches tSSLRovinaXY_Click, which
            // writes Rovina on the current graf2D.
            dToolStripMenuItem1_Click(sender,e);
            graf3DActiv = false;
            rozborActiv = false;
        }
        /// <summary>
        /// 2D counterpart of newToolStripMenuItem_Click, and also the constructor's way of creating
        /// the first model; it is identical apart from soucastJe2D being true and calling the 2D
        /// menu handler.
        /// </summary>
        private void new2DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClassLibraryStatika.Vec2D panel = new ClassLibraryStatika.Vec2D(panelSt2D.Size.Width, panelSt2D.Size.Height);
            //stred panelu
            ClassLibraryStatika.Vec2D centerPoint = new ClassLibraryStatika.Vec2D(0.5f * panel);
            //2D
            soucastJe2D = true;
            //inicilizace vychoziho grafu
            g2D?.Dispose();
            g2D = panelSt2D.CreateGraphics();
            graf2D = new ClassLibraryStatika.Graf2D(panel, centerPoint, g2D, soucastJe2D);
            panelSt2D.Visible = true;
            // Syncs the menu check marks, the status label, the plane (XY) and the file filters
            // with the new 2D model.
            dToolStripMenuItem_Click(sender,e);
            graf3DActiv = false;
            rozborActiv = false;
        }
        /// <summary>
        /// Writes the current graf2D to the chosen path; the filter offered (*.2D or *.3D) depends
        /// on which dimension handler ran last.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                graf2D.Save(saveFileDialog1.FileName);
            }

        }
        /// <summary>
        /// Reads the chosen file into the existing graf2D object instead of creating a new one.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                graf2D.Load(openFileDialog1.FileName);
            }
        }
        #endregion
        #region ToolStripFile
        /// <summary>
        /// Application.Exit closes every open form and ends the message loop.
        /// </summary>
        private void extitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
        #region ToolStripOptions
        /// <summary>
        /// Switches only the user interface to 2D: check marks, status label, plane and file
        /// filters; graf2D itself is not rebuilt, which only the New menu items do. The two
        /// dimension items behave like a radio pair, because each handler checks its own item and
        /// unchecks the other.
        /// </summary>
        private void dToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //preskoceni na zaklad 2D grafu

            //radio button
            dToolStripMenuItem.Checked = true;
            dToolStripMenuItem1.Checked = false;

            //zmena labelu v pravem dolnim rohu pro 2d..3d
            tSSLDimenze.Text = "2D";

            //zviditelneni vlastnosti 2d grafu
            soucastJe2D = true;
            // Forces the plane back to XY (Rovina = 3), the only plane offered in 2D, since the XZ
            // and YZ labels are hidden just below.
            tSSLRovinaXY_Click(sender, e);
            
            //vypnuti zobrazeni kartezke roviny XZ a YZ
            tSSLRovinaXZ.Visible = false;
            tSSLRovinaYZ.Visible = false;

            //zruseni serazeni profilu
            tSMIMk.Visible = false;

            // Sets both dialogs to offer *.2D files for the dimension just chosen;
            // dToolStripMenuItem1_Click sets *.3D.
            saveFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";
            openFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";

        }
        /// <summary>
        /// 3D counterpart of dToolStripMenuItem_Click: it shows the XZ and YZ plane labels and the
        /// Mk force item, and sets the *.3D file filters.
        /// </summary>
        private void dToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //preskoceni na zaklad 3D grafu

            //radio_button
            dToolStripMenuItem.Checked = false;
            dToolStripMenuItem1.Checked = true;

            //zmena labelu v pravem dolnim rohu pro 2d..3d
            tSSLDimenze.Text = "3D";

            //zviditelneni vlastnosti 3d grafu
            soucastJe2D = false;
            // A switch to 3D also starts in the XY plane, with its label highlighted.
            tSSLRovinaXY_Click(sender, e);

            //zobrazeni kartezke roviny XZ a YZ
            tSSLRovinaXZ.Visible = true;
            tSSLRovinaYZ.Visible = true;

            //zviditelneni serazeni profilu
            tSMIMk.Visible = true;

            saveFileDialog1.Filter = "3D files (*.3D)|*.3D|All files (*.*)|*.*";
            openFileDialog1.Filter = "3D files (*.3D)|*.3D|All files (*.*)|*.*";
        }
        #endregion
        #region ToolstripPozice
        /// <summary>
        /// The drawing-mode buttons store a Graf2D.Stav value, cast to int, through SetStav; later
        /// clicks on panelSt2D are interpreted by graf2D according to this mode.
        /// </summary>
        private void tSB1Bod_Click(object sender, EventArgs e)
        {
            graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.pozice3Body;
        }
        private void tSB2Usecka_Click(object sender, EventArgs e)
        {
            graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Usecky;

        }
        /// <summary>
        /// After switching to KotaXYZ mode, the dimension box reopens if graf2D is still waiting
        /// for a value. A provisional value of 20 is stored until gBBOK_Click replaces it. The text
        /// box keeps whatever text it last had (the designer default is 50), so the number shown
        /// can differ from the 20 stored.
        /// </summary>
        private void tSB4KotaXYZ_Click(object sender, EventArgs e)
        {
            graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.KotaXYZ;
           
            //pokud se prepinam z jiného stavu na tento, ale v poslednim levem kliknuti je na v "Nacitani hodnoty Kóty" na true,
            //pak mam ukazat okenko a nechat hodnotu prednastavenou a zmenit klicek na false
            if (graf2D.NactiHodnotuKoty)
            {
                float value = 20;
                gBKota.Visible = true;
                gBKota.Location = new System.Drawing.Point(200, 200);
                // Focusing the group box first and then its text box leaves the keyboard focus in
                // gBTBDelka, ready for typing.
                gBKota.Focus();
                gBTBDelka.Focus();

                graf2D.HodnotaKoty = value;
            }
        }
        /// <summary>
        /// Same flow as tSB4KotaXYZ_Click, but in KotaD mode: if a dimension value is still
        /// pending, the box reopens and 20 is stored provisionally.
        /// </summary>
        private void tSB5KotaD_Click(object sender, EventArgs e)
        {
            graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.KotaD;

            //pokud se prepinam z jiného stavu na tento, ale v poslednim levem kliknuti je na v "Nacitani hodnoty Kóty" na true,
            //pak mam ukazat okenko a nechat hodnotu prednastavenou a zmenit klicek na false
            if (graf2D.NactiHodnotuKoty)
            {
                float value = 20;
                gBKota.Visible = true;
                gBKota.Location = new System.Drawing.Point(200, 200);
                gBKota.Focus();
                gBTBDelka.Focus();

                graf2D.HodnotaKoty = value;
            }

        }
        #endregion
        #region ToolstripProfilu
        /// <summary>
        /// Handles the shape drop-down. ZmenaProfilu is cleared first, then the chosen shape is
        /// written to graf2D.Profil and applied, and the toolbar fields are rebuilt to suit it (one
        /// field for a circle or square, two for a rectangle).
        /// </summary>
        private void toolStripSplitButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //zruseni Akutalizace stavu v grafu
            graf2D.ZmenaProfilu = false;

            // This switch matches the item's visible Text ("Kruh", "Čtverec", "Obdelník"), while
            // the other drop-downs match Name, so renaming a menu caption in the designer stops
            // its case from matching and it falls to default.
            switch (e.ClickedItem.Text)
            {
                case "Kruh":
                    //mozne meneni: a1..prumer kruhu - jedna hodnota
                    graf2D.Profil.tvar = ClassLibraryStatika.Profile.Tvar.kruh;

                    // Applying comes before AktualizaceProfilu so that the toolbar shows the
                    // profile graf2D has actually taken.
                    graf2D.AplikujProfil();
                    AktualizaceProfilu();
                    break;
                case "Čtverec":
                    //mozne meneni: a1..sirka ctverce - jedna hodnota
                    graf2D.Profil.tvar = ClassLibraryStatika.Profile.Tvar.ctverec;

                    graf2D.AplikujProfil();
                    AktualizaceProfilu();
                    break;
                case "Obdelník":
                    //mozne menit: a1..delka obdelníku
                    //mozne menit: b1..vyska obdelniku
                    graf2D.Profil.tvar = ClassLibraryStatika.Profile.Tvar.obdelnik;

                    graf2D.AplikujProfil();
                    AktualizaceProfilu();
                    break;
                default:
                    break;

            }

        }
        //1.okenko - text boxy
        private void TP1_TextChanged(object sender, EventArgs e)
        {
            // Parsing follows the current culture. Any keystroke that leaves a number applies it
            // at once, so typing "25" applies 2 and then 25, while text that does not parse leaves
            // a1 unchanged. AktualizaceProfilu writing this box raises the handler again, which
            // reapplies the same value.
            float NOVA_HODNOTA;

            // The blank text that AktualizaceProfilu writes for an unset value (a1 == -1) stops
            // here, so a blank box does not overwrite a1.
            if(TP1.Text != "")
                if(Single.TryParse(TP1.Text, out NOVA_HODNOTA))
                {
                    graf2D.Profil.a1 = NOVA_HODNOTA;
                    graf2D.AplikujProfil();
                }
        }
        //2.okenko - text boxy
        private void TP2_TextChanged(object sender, EventArgs e)
        {
            // Same rules as TP1_TextChanged, but for the second dimension b1, which only the
            // rectangle shows.
            float NOVA_HODNOTA;

            if(TP2.Text != "")
                if(Single.TryParse(TP2.Text, out NOVA_HODNOTA))
                {
                    graf2D.Profil.b1 = NOVA_HODNOTA;
                    graf2D.AplikujProfil();
                }
        }
        /// <summary>
        /// Matches on Name: "tSMIKonstantni" sets Rovnost, and any other item (the non-constant
        /// one) clears it. Both branches clear NeurcitaRovnost. AktualizaceProfilu then hides the
        /// second pair of fields when Rovnost is true and shows it otherwise.
        /// </summary>
        private void tSDDBRovnost_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "tSMIKonstantni")
            {
                graf2D.Profil.Rovnost = true;
                graf2D.Profil.NeurcitaRovnost = false;
            }
            else
            {
                graf2D.Profil.Rovnost = false;
                graf2D.Profil.NeurcitaRovnost = false;
            }
            graf2D.AplikujProfil();
            AktualizaceProfilu();
        }
        //3.okenko - text boxy
        private void TP3_TextChanged(object sender, EventArgs e)
        {
            // Same rules as TP1_TextChanged, but for a2, the first dimension of the second set,
            // which is shown only while neither Rovnost nor NeurcitaRovnost is set.
            float NOVA_HODNOTA;

            if (TP3.Text != "")
                if (Single.TryParse(TP3.Text, out NOVA_HODNOTA))
                {
                    graf2D.Profil.a2 = NOVA_HODNOTA;
                    graf2D.AplikujProfil();
                }
        }
        //4.okenko - text boxy
        private void TP4_TextChanged(object sender, EventArgs e)
        {
            // Same rules as TP1_TextChanged, but for b2, which only a rectangle without Rovnost
            // shows.
            float NOVA_HODNOTA;

            if (TP4.Text != "")
                if (Single.TryParse(TP4.Text, out NOVA_HODNOTA))
                {
                    graf2D.Profil.b2 = NOVA_HODNOTA;
                    graf2D.AplikujProfil();
                }
            
        }
        #endregion
        #region ToolstripVazby
        /// <summary>
        /// Each support item first gives graf2D the support type and then switches it to Vazby
        /// mode, so the next panel click places that support. Names that match no case change
        /// nothing; tSMIPosuvnaRotacni is hidden by the designer.
        /// </summary>
        private void tSSBVazby_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "tSMIPodpora":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Podpora);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Vazby;
                    break;
                case "tSMIRotacni":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Rotacni);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Vazby;
                    break;
                case "tSMIPosuvna":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Posuvna);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Vazby;
                    break;
                case "tSMIPosuvnaRotacni":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.PosuvnaRotacni);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Vazby;
                    break;
                case "tSMIVetknuti":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Vetknuti);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Vazby;
                    break;

            }
        }
        #endregion
        #region ToolstripSila
        /// <summary>
        /// Each force item sets the force type and Sily mode. AktualizaceSily runs afterwards in
        /// every case, so the units label and the icon follow the type graf2D reports.
        /// </summary>
        private void tSDDBSily_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "tSMIF":
                    graf2D.SetStavSily(ClassLibraryStatika.Sila.Typ.Zatizeni);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Sily;
                    break;
                case "tSMIMo":
                    graf2D.SetStavSily(ClassLibraryStatika.Sila.Typ.Moment);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Sily;
                    break;
                case "tSMIMk":
                    graf2D.SetStavSily(ClassLibraryStatika.Sila.Typ.Kroutici);
                    graf2D.SetStav = (int)ClassLibraryStatika.Graf2D.Stav.Sily;
                    break;
            }
            AktualizaceSily();
        }
        /// <summary>
        /// The float overload of SetStavSily sets the magnitude; empty or non-numeric text fails
        /// TryParse and is ignored. Because AktualizaceSily writes TSily.Text again, this handler
        /// can run a second time with the value graf2D reports.
        /// </summary>
        private void TSily_TextChanged(object sender, EventArgs e)
        {
            float NOVA_HODNOTA;

            if(Single.TryParse(TSily.Text, out NOVA_HODNOTA))
            {
                graf2D.SetStavSily(NOVA_HODNOTA);
                AktualizaceSily();
            }
        }
        /// <summary>
        /// The bool overload of SetStavSily sets the perpendicular flag: true for "tSMIKolme",
        /// false for "tSMINekolme".
        /// </summary>
        private void tSDDBKolme_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "tSMIKolme":
                    graf2D.SetStavSily(true);
                    break;
                case "tSMINekolme":
                    graf2D.SetStavSily(false);
                    break;
            }

            AktualizaceSily();
        }
        #endregion
        #region Toolstrip Lupa
        /// <summary>
        /// Multiplies Size by 0.8 while Size.x is above 100, for example 1000 to 800 to 640. The
        /// check comes before the step, so 120 still goes to 96 and then stops. Because 0.8 × 1.25
        /// = 1, one press of each button returns the same Size, up to float rounding.
        /// </summary>
        private void tSBLupaPlus_Click(object sender, EventArgs e)
        {
            //to je aby se to dalo zvetsovat jen do urcite velikosti
            if(graf2D.Size.x > 100)
                graf2D.Size = 0.8f * graf2D.Size;
        }
        
        /// <summary>
        /// Multiplies Size by 1.25 while Size.x is below 20000, so 19000 still grows to 23750
        /// before this button stops acting.
        /// </summary>
        private void tSBLupaMinus_Click(object sender, EventArgs e)
        {
            //to je aby se to dalo zmensovat jen do urcite velikosti
            if (graf2D.Size.x < 20000)
                graf2D.Size = 1.25f * graf2D.Size;
        }
        #endregion
        
        /// <summary>
        /// The designer sets KeyPreview, so this handler sees keys before the focused control;
        /// Delete pressed while typing in a toolbar box therefore also reaches graf2D.Delete.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    graf2D.Escape();
                    break;

                case Keys.Delete:
                    graf2D.Delete();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a new Graf3D for panelSt3D from the current curve of graf2D, its Size and the
        /// dimension flag. The flag is set before the first Paint so that later Paint events redraw
        /// it too.
        /// </summary>
        private void buttonGraf3D_Click(object sender, EventArgs e)
        {
            ClassLibraryStatika.Vec2D panel = new ClassLibraryStatika.Vec2D(panelSt3D.Size.Width, panelSt3D.Size.Height);
            //na jakem body je baze
            ClassLibraryStatika.Baze baze;
            //stupen velikosti modelu na graf
            ClassLibraryStatika.Vec2D modelSize = new ClassLibraryStatika.Vec2D(graf2D.Size);

            // Fixed Baze vector passed to Graf3D on every rebuild.
            baze = new ClassLibraryStatika.Baze(new ClassLibraryStatika.Vec3D(10, 0, -5));

            g3D?.Dispose();
            g3D = panelSt3D.CreateGraphics();
            graf3D = new ClassLibraryStatika.Graf3D(panel, modelSize, baze, g3D, graf2D.GetCurve(), soucastJe2D);

            panelSt3D.Visible = true;
            graf3DActiv = true;
            graf3D.Paint();
        }
        /// <summary>
        /// graf3D stays null until buttonGraf3D_Click runs, so the flag guards the call.
        /// </summary>
        private void panelSt3D_Paint(object sender, PaintEventArgs e)
        {
            if(graf3DActiv)
                graf3D.Paint();
        }

        /// <summary>
        /// Rebuilds the analysis: it sizes panelStRozbor for Ngrafu plots of 300 px each, creates
        /// Rozbor from the current curve, clears the text box, and only when StatickyUrcite() is
        /// true prints the equation system and draws the plots.
        /// </summary>
        private void buttonRozbor_Click(object sender, EventArgs e)
        {
            //pomocne promenne
            //panel velikost grafu
            ClassLibraryStatika.Vec2D panel;
            //pocet grafu (tecky, obrysy, grafy)
            int Ngrafu;
            ClassLibraryStatika.Vec2D modelSize;
            int Nvazeb;
            float[,] vysledky;
            string prozatimniString;
            int i, j;

            //podle toho jestli je 2D nebo 3D ulozi do pomocne promenne pocet grafu v 1 rohu/panelu
            if (soucastJe2D)
                Ngrafu = 6;
            else
                Ngrafu = 12;

            // For example, 2D gives 6 × 300 = 1800 px and 3D gives 12 × 300 = 3600 px; the form's
            // AutoScroll lets the user scroll to the plots.
            panelStRozbor.Height = 300 * Ngrafu;
            panel = new ClassLibraryStatika.Vec2D(panelStRozbor.Size.Width, panelStRozbor.Size.Height);
  
            //stupen velikosti modelu na graf
            modelSize = new ClassLibraryStatika.Vec2D(graf2D.Size);

            
            // Cleared before rozbor is replaced, so panelStRozbor_Paint does not draw an analysis
            // that is not prepared.
            rozborActiv = false;
            //nastaveni rozboru
            gRozbor?.Dispose();
            gRozbor = panelStRozbor.CreateGraphics();
            rozbor = new ClassLibraryStatika.Rozbor(panel, modelSize, gRozbor, graf2D.GetCurve(), soucastJe2D, graf2D.Rovina, Ngrafu);
            panelStRozbor.Visible = true;

            //text box
            rTBRozbor.Clear();

            // When the system is not statically determinate, the text box stays empty and
            // rozborActiv stays false, so nothing is drawn.
            if (rozbor.StatickyUrcite())
            {
                // Nvazeb is the number of equation rows printed: 3 in 2D and 6 in 3D.
                if (soucastJe2D)
                {
                    Nvazeb = 3;
                }else
                {
                    Nvazeb = 6;
                }
                // The loop reads vysledky as Nvazeb rows by Nvazeb + 2 columns: columns 0 to
                // Nvazeb - 1 are the matrix A, column Nvazeb is X and the last column is b.
                vysledky = rozbor.VazboveReakce();

                rTBRozbor.AppendText("\n");

                //popisek a vykresleni matice
                for (i = 0; i < Nvazeb; i++)
                {
                    //prostredni radek matice nese popisky
                    if (i == ((Nvazeb - 1) / 2))
                    {
                        // The labels go on row (Nvazeb - 1) / 2 in integer division: row 1 of 3 in
                        // 2D and row 2 of 6 in 3D. Each number uses {0,7:0.0}, one decimal
                        // right-aligned in 7 characters, so -12.345 prints as "  -12.3".
                        prozatimniString = "A = | ";
                        for (j = 0; j < Nvazeb + 2; j++)
                        {
                            if (j < Nvazeb)
                                prozatimniString = prozatimniString + String.Format("{0,7:0.0}", vysledky[i, j]) + " | ";
                            if (j == Nvazeb)
                                prozatimniString = prozatimniString + "; X = | " + String.Format("{0,7:0.0}", vysledky[i, j]);
                            if (j == Nvazeb + 1)
                                prozatimniString = prozatimniString + "; b = | " + String.Format("{0,7:0.0}", vysledky[i, j]) + "\n";
                        }
                    }
                    else
                    {
                        // The unlabelled rows use blanks of the same width as the labels ("    | "
                        // against "A = | ", six characters each; "      | " against "; X = | ",
                        // eight), which keeps the columns aligned in the Courier New box.
                        prozatimniString = "    | ";
                        for (j = 0; j < Nvazeb + 2; j++)
                        {
                            if (j < Nvazeb)
                                prozatimniString = prozatimniString + String.Format("{0,7:0.0}", vysledky[i, j]) + " | ";
                            if (j == Nvazeb)
                                prozatimniString = prozatimniString + "      | " + String.Format("{0,7:0.0}", vysledky[i, j]);
                            if (j == Nvazeb + 1)
                                prozatimniString = prozatimniString + "      | " + String.Format("{0,7:0.0}", vysledky[i, j]) + "\n";
                        }
                    }

                    rTBRozbor.AppendText(prozatimniString);
                }

                // Runs the three preparation steps in this order; the activity flag is set only
                // afterwards, just before the first Paint, so that later repaints of panelStRozbor
                // redraw the finished analysis.
                rozbor.VytvorDeleni();
                rozbor.SpoctiPrubehy();
                rozbor.NastavMeritka();
                rozborActiv = true;
                rozbor.Paint();
            }
        }

        /// <summary>
        /// rozbor can be null, or built but not prepared, while rozborActiv is false, so the flag
        /// guards the call.
        /// </summary>
        private void panelStRozbor_Paint(object sender, PaintEventArgs e)
        {
            if(rozborActiv)
                rozbor.Paint();
        }
        
        #region statusTooltipy
        /// <summary>
        /// Toggles the step setting on graf2D, marking it on with a dark background and off with a
        /// light one; the designer starts this label hidden.
        /// </summary>
        private void toolStripStatusLabelKrok_Click(object sender, EventArgs e)
        {
            if (graf2D.Status.Krok)
            {
                graf2D.Status.Krok = false;
                toolStripStatusLabelKrok.BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            else
            {
                graf2D.Status.Krok = true;
                toolStripStatusLabelKrok.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            }
        }
        /// <summary>
        /// Toggles the orthogonal setting on graf2D in the same way as the step label.
        /// </summary>
        private void toolStripStatusLabelOrto_Click(object sender, EventArgs e)
        {
            if (graf2D.Status.Orto)
            {
                graf2D.Status.Orto = false;
                toolStripStatusLabelOrto.BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            else
            {
                graf2D.Status.Orto = true;
                toolStripStatusLabelOrto.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            }
        }
        //prepinani 2D/3D
        private void tSSLDimenze_Click(object sender, EventArgs e)
        {
            // Switches only the user interface to the other dimension; graf2D is not rebuilt.
            if(soucastJe2D)
                dToolStripMenuItem1_Click(sender, e);
            else
                dToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// The planes are coded XY = 3, XZ = 2 and YZ = 1. Each plane handler highlights its own
        /// label and lightens the other two, so exactly one label is dark. Rovina is also passed to
        /// Rozbor when the analysis is built.
        /// </summary>
        private void tSSLRovinaXY_Click(object sender, EventArgs e)
        {
            graf2D.Rovina = 3;
            tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            tSSLRovinaXZ.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaYZ.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }
        private void tSSLRovinaXZ_Click(object sender, EventArgs e)
        {
            graf2D.Rovina = 2;
            tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaXZ.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            tSSLRovinaYZ.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }
        private void tSSLRovinaYZ_Click(object sender, EventArgs e)
        {
            graf2D.Rovina = 1;
            tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaXZ.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaYZ.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        }
        #endregion
        /// <summary>
        /// graf2D is set in the constructor before the form can paint, so every Paint event can
        /// call it.
        /// </summary>
        private void panelSt2D_Paint(object sender, PaintEventArgs e)
        {
            graf2D.Paint();
        }
        //Funkce
        #region Aktualizace
        /// <summary>
        /// Prohazovaci funkce, zprostredkovava informace z grafu a naopak, ke tooltipum
        /// </summary>
        public void AktualizaceProfilu()
        {
            // Clearing the flag first stops panelSt2D_MouseDown from repeating this refresh until
            // graf2D raises ZmenaProfilu again.
            graf2D.ZmenaProfilu = false;
            ClassLibraryStatika.Profile profile = new ClassLibraryStatika.Profile(graf2D.Profil);
            //pro rovnost po radacich
            switch (profile.GetTvar())
            {
                // GetTvar() returns -1 when no shape is chosen yet: all four label and box pairs
                // are shown with dimmed labels and blank boxes. The blank text is skipped by the
                // empty checks in the TP handlers, so it does not change the profile.
                case -1:
                    //kontruktivni stav
                    //text
                    toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    toolStrip.Items["LP1"].Visible = true;
                    //hodnoty
                    toolStrip.Items["TP1"].Text = "";
                    toolStrip.Items["TP1"].Visible = true;
                    //text
                    toolStrip.Items["LP2"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    toolStrip.Items["LP2"].Visible = true;
                    //hodnoty
                    toolStrip.Items["TP2"].Text = "";
                    toolStrip.Items["TP2"].Visible = true;
                    
                    //text
                    toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    toolStrip.Items["LP3"].Visible = true;
                    //hodnoty
                    toolStrip.Items["TP3"].Text = "";
                    toolStrip.Items["TP3"].Visible = true;
                    //text
                    toolStrip.Items["LP4"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    toolStrip.Items["LP4"].Visible = true;
                    //hodnoty
                    toolStrip.Items["TP4"].Text = "";
                    toolStrip.Items["TP4"].Visible = true;

                    //tvar profilu
                    tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvar.Image")));

                    break;

                //kruh
                case 0:
                    //pro 1. radek
                    toolStrip.Items["LP1"].Text = "r=";
                    // -1 marks an unset dimension: its label is dimmed and its box left blank;
                    // otherwise the label uses normal text colour and the box shows the value.
                    // Every field in every case follows this rule.
                    if (profile.a1 == -1)
                    {
                        toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        toolStrip.Items["TP1"].Text = "";
                    }
                    else
                    {
                        toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlText;
                        toolStrip.Items["TP1"].Text = Convert.ToString(profile.a1);
                    }
                    toolStrip.Items["LP1"].Visible = true;
                    toolStrip.Items["TP1"].Visible = true;

                    //pro 2. radek
                    toolStrip.Items["LP2"].Visible = false;
                    toolStrip.Items["TP2"].Visible = false;

                    //pro 4. radek
                    toolStrip.Items["LP4"].Visible = false;
                    toolStrip.Items["TP4"].Visible = false;

                    //pro 3. radek
                    if (!profile.Rovnost && !profile.NeurcitaRovnost)
                    {
                        // The second set of fields appears only when the profile has neither
                        // Rovnost nor NeurcitaRovnost, so a circle with Rovnost shows just the
                        // single r field.
                        toolStrip.Items["LP3"].Text = "r=";
                        if (profile.a2 == -1)
                        {
                            toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            toolStrip.Items["TP3"].Text = "";
                        }
                        else
                        {
                            toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlText;
                            toolStrip.Items["TP3"].Text = Convert.ToString(profile.a2);
                        }
                        toolStrip.Items["LP3"].Visible = true;
                        toolStrip.Items["TP3"].Visible = true;

                        //nastaveni image
                        tSDDBRovnost.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        // Only the circle case changes the Rovnost icon; the square and rectangle
                        // cases leave whatever icon was set last.
                        tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekonstantni.Image")));

                    }
                    else
                    {
                        toolStrip.Items["LP3"].Visible = false;
                        toolStrip.Items["TP3"].Visible = false;

                        //nastaveni image
                        if (profile.NeurcitaRovnost)
                        {
                            tSDDBRovnost.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBRovnost.Image")));
                        }
                        else
                        {
                            tSDDBRovnost.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKonstantni.Image")));
                        }

                    }

                    tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarKruh.Image")));
                    
                    break;

                //ctverec
                case 1:
                    //pro 1. radek
                    toolStrip.Items["LP1"].Text = "a=";
                    // The square case works like the circle but labels its fields "a=".
                    if (profile.a1 == -1)
                    {
                        toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        toolStrip.Items["TP1"].Text = "";
                    }
                    else
                    {
                        toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlText;
                        toolStrip.Items["TP1"].Text = Convert.ToString(profile.a1);
                    }
                    toolStrip.Items["LP1"].Visible = true;
                    toolStrip.Items["TP1"].Visible = true;

                    //pro 2. radek
                    toolStrip.Items["LP2"].Visible = false;
                    toolStrip.Items["TP2"].Visible = false;

                    //pro 4. radek
                    toolStrip.Items["LP4"].Visible = false;
                    toolStrip.Items["TP4"].Visible = false;

                    //pro 3. radek
                    if(!profile.Rovnost && !profile.NeurcitaRovnost)
                    {
                        toolStrip.Items["LP3"].Text = "a=";
                        if (profile.a2 == -1)
                        {
                            toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            toolStrip.Items["TP3"].Text = "";
                        }
                        else
                        {
                            toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlText;
                            toolStrip.Items["TP3"].Text = Convert.ToString(profile.a2);
                        }
                        toolStrip.Items["LP3"].Visible = true;
                        toolStrip.Items["TP3"].Visible = true;

                    }else
                    {
                        toolStrip.Items["LP3"].Visible = false;
                        toolStrip.Items["TP3"].Visible = false;
                    }
                    
                    tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarCtverec.Image")));

                    break;
                
                //obdelnik
                case 2:
                    //pro 1. radek
                    toolStrip.Items["LP1"].Text = "a=";
                    // The rectangle uses a1 and b1 for the first pair and a2 and b2 for the
                    // second; the second pair is shown only without Rovnost or NeurcitaRovnost.
                    if (profile.a1 == -1)
                    {
                        toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        toolStrip.Items["TP1"].Text = "";
                    }
                    else
                    {
                        toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlText;
                        toolStrip.Items["TP1"].Text = Convert.ToString(profile.a1);
                    }
                    toolStrip.Items["LP1"].Visible = true;
                    toolStrip.Items["TP1"].Visible = true;

                    //pro 2. radek
                    toolStrip.Items["LP2"].Text = "b=";
                    if (profile.b1 == -1)
                    {
                        toolStrip.Items["LP2"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        toolStrip.Items["TP2"].Text = "";
                    }
                    else
                    {
                        toolStrip.Items["LP2"].ForeColor = System.Drawing.SystemColors.ControlText;
                        toolStrip.Items["TP2"].Text = Convert.ToString(profile.b1);
                    }
                    toolStrip.Items["LP2"].Visible = true;
                    toolStrip.Items["TP2"].Visible = true;

                    //pro 3. radek
                    if (!profile.Rovnost && !profile.NeurcitaRovnost)
                    {
                        toolStrip.Items["LP3"].Text = "a=";
                        if (profile.a2 == -1)
                        {
                            toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            toolStrip.Items["TP3"].Text = "";
                        }
                        else
                        {
                            toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlText;
                            toolStrip.Items["TP3"].Text = Convert.ToString(profile.a2);
                        }
                        toolStrip.Items["LP3"].Visible = true;
                        toolStrip.Items["TP3"].Visible = true;

                        //pro 4. radek
                        toolStrip.Items["LP4"].Text = "b=";
                        if (profile.b2 == -1)
                        {
                            toolStrip.Items["LP4"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            toolStrip.Items["TP4"].Text = "";
                        }
                        else
                        {
                            toolStrip.Items["LP4"].ForeColor = System.Drawing.SystemColors.ControlText;
                            toolStrip.Items["TP4"].Text = Convert.ToString(profile.b2);
                        }
                        toolStrip.Items["LP4"].Visible = true;
                        toolStrip.Items["TP4"].Visible = true;

                    }
                    else
                    {
                        toolStrip.Items["LP3"].Visible = false;
                        toolStrip.Items["TP3"].Visible = false;

                        toolStrip.Items["LP4"].Visible = false;
                        toolStrip.Items["TP4"].Visible = false;
                    }

                    tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarObdelnik.Image")));

                    break;
                // Any other shape code leaves the toolbar as it was.
                default:
                    break;
            }
        }

        public void AktualizaceSily()
        {
            // Clears ZmenaSil and then reflects the current force state in the toolbar: the
            // magnitude, the perpendicular icon, and the units label and icon for the type (N for
            // a force, Nm for either moment). Writing TSily.Text here can raise TSily_TextChanged.
            graf2D.ZmenaSil = false;
            ClassLibraryStatika.Sila sila = graf2D.GetStavSil();

            toolStrip.Items["TSily"].Text = sila.Hodnota.ToString();

            //zmena ikonky u kolmeho - nekolmeho
            if (sila.Kolma)
            {
                tSDDBKolme.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tSDDBKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKolme.Image")));
            }
            else
            {
                tSDDBKolme.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tSDDBKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekolme.Image")));
            }
            //zmena jednotek (N,Nm..), + zmena ikonky u menu strip tlacitka
            switch (sila.typ)
            {
                case ClassLibraryStatika.Sila.Typ.Zatizeni:
                    // The force case writes TSily.Text again; the value is the same one written
                    // above.
                    TSily.Text = sila.Hodnota.ToString();
                    toolStrip.Items["LJednotky"].Text = "N";
                    toolStrip.Items["LJednotky"].Visible = true;

                    tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIF.Image")));
                    break;
                case ClassLibraryStatika.Sila.Typ.Moment:
                    toolStrip.Items["LJednotky"].Text = "Nm";
                    toolStrip.Items["LJednotky"].Visible = true;

                    tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMo.Image")));

                    break;
                case ClassLibraryStatika.Sila.Typ.Kroutici:

                    toolStrip.Items["LJednotky"].Text = "Nm";
                    toolStrip.Items["LJednotky"].Visible = true;

                    tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMk.Image")));

                    break;

                // A type matching none of the cases shows "N/A" units and reuses the Mk icon.
                default:
                    toolStrip.Items["LJednotky"].Text = "N/A";
                    toolStrip.Items["LJednotky"].Visible = true;

                    tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMk.Image")));

                    break;
            }
            
        }
        #endregion
        #region PanelF
        /// <summary>
        /// graf2D.Click runs first so that its mode and change flags are current. Then, in KotaXYZ
        /// mode only, the dimension box reopens when a value is pending; the toolbar is refreshed
        /// from the flags; and the press point is stored for the drag test in panelSt2D_MouseMove.
        /// </summary>
        private void panelSt2D_MouseDown(object sender, MouseEventArgs e)
        {
            Point click = new System.Drawing.Point(e.X, e.Y);

            graf2D.Click(click);

            //nacitani hodnoty koty
            if (graf2D.GetStav == ClassLibraryStatika.Graf2D.Stav.KotaXYZ)
            {
                if (graf2D.NactiHodnotuKoty)
                {
                    float value = 20;
                    gBKota.Visible = true;
                    gBKota.Location = new System.Drawing.Point(200, 200);
                    gBKota.Focus();
                    gBTBDelka.Focus();

                    graf2D.HodnotaKoty = value;
                }
            }

            if (graf2D.ZmenaProfilu)
            {
                AktualizaceProfilu();
            }

            if (graf2D.ZmenaSil)
            {
                AktualizaceSily();
            }
            
            graf2D.StartDock = true;
            //starting point
            graf2D.StartDockPoint = new ClassLibraryStatika.Vec2D(e.X, e.Y);
        }
        /// <summary>
        /// Passes the release point to graf2D and refreshes the force toolbar if the release
        /// changed the forces.
        /// </summary>
        private void panelSt2D_MouseUp(object sender, MouseEventArgs e)
        {
            Point click = new System.Drawing.Point(e.X, e.Y);

            graf2D.MouseUp(click);

            if (graf2D.ZmenaSil)
                AktualizaceSily();
        }
        /// <summary>
        /// No button check is made here. A move acts only when the Vec2D built from StartDockPoint
        /// and the cursor has Norm() above 1. While StartDock is set, graf2D.MouseDown is also
        /// called before MouseMove.
        /// </summary>
        private void panelSt2D_MouseMove(object sender, MouseEventArgs e)
        {
            Point click = new System.Drawing.Point(e.X, e.Y);

            ClassLibraryStatika.Vec2D bodDock = new ClassLibraryStatika.Vec2D(graf2D.StartDockPoint, new ClassLibraryStatika.Vec2D(e.X, e.Y));
            if(bodDock.Norm() > 1)
            {
                if (graf2D.StartDock)
                    graf2D.MouseDown(click);
                graf2D.MouseMove(click);
            }
        }
        #endregion
        #region gxBox

        /// <summary>
        /// TryParse uses the current culture. Empty or non-numeric text leaves the box open with
        /// NactiHodnotuKoty still true, so the user can type the value again.
        /// </summary>
        private void gBBOK_Click(object sender, EventArgs e)
        {
            // On a valid number the box is hidden and focus goes back to panelSt2D. Clearing
            // NactiHodnotuKoty is what stops the KotaXYZ and KotaD handlers and
            // panelSt2D_MouseDown from reopening the box.
            float hodnota;

            if (!Single.TryParse(gBTBDelka.Text, out hodnota))
                return;
            gBKota.Visible = false;
            panelSt2D.Focus();
            graf2D.HodnotaKoty = hodnota;
            graf2D.NactiHodnotuKoty = false;
        }

        #endregion

        /// <summary>
        /// Choosing 2D or 3D is handled by the two submenu items; this parent item does nothing
        /// when clicked.
        /// </summary>
        private void dimensionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
