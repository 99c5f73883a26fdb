/*
 * Main window of the badminton tournament program: it builds a toolbar of five drop-down menus and
 * routes each entry to a handler that works on the single shared tournament in
 * Globale.TournoisEnCours. Entry forms open as MDI children inside this window, and one-off tools
 * open as modal dialogs. Printing goes through the static Impression methods, and saving goes
 * through Data_Tournoi. A file dialog opens at start-up to load a tournament, and closing asks
 * whether to save unless automatic saving is on. The DBF and XML exports run only when every
 * player has a usable licence number, then write only finished matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using RondeSuisse.Saisie;
using System.IO;
using RondeSuisse.Export;

namespace RondeSuisse
{
    /// <summary>
    /// MDI container form. Every handler reads or replaces Globale.TournoisEnCours rather than
    /// keeping its own copy, so a tournament loaded or reset here is the one every child form and
    /// print routine sees.
    /// </summary>
    public class mdiMain : Form
    {
        private const int NBSETSGAGNANTS = 2;

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose leaves it
        /// alone and only the base class releases controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Fichier;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Charger;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EnregistrerSous;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Saisie;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DataTournoi;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Nouveau;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Salles;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Ligues;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Clubs;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Joueurs;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Inscriptions;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Paires;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Quitter;
        private System.Windows.Forms.ToolStripMenuItem tsmi_GestionMatchs;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Enregistrer;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Aide;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AProposDe;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Repartition;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Impression;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Convocations;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Echeancier;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Matchs_Tour;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Classement_Tableau;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Resultat_Equipe;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Matchs_Tour_Tableau;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Extra;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModifEquipe;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModifMatch;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Importation;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Joueurs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_JoueursClub;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Stat;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ReValidationEquipes;
        private System.Windows.Forms.ToolStripMenuItem tsmi_VerifConflit;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_ResFin;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Palmares;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Imp_Explication;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Export_DBF;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Tableaux;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Exportation;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Export_XML;
        /// <summary>
        /// Not created in InitializeComponent; the constructor takes the MdiClient that setting
        /// IsMdiContainer adds to Controls.
        /// </summary>
        private System.Windows.Forms.MdiClient mdiClient1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and its four levels of menu items. Only the Impression drop-down's
        /// opening event and the XML export click are wired here; every other click handler is
        /// attached in the constructor, so that is where to look when adding a menu action.
        /// SuspendLayout and ResumeLayout bracket the changes so layout runs once at the end
        /// instead of after each item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsddb_Fichier = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_Nouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Charger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Enregistrer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EnregistrerSous = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Export_DBF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Quitter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddb_Saisie = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_DataTournoi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Salles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Tableaux = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Ligues = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Clubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Joueurs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Inscriptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Paires = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Repartition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_GestionMatchs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddb_Impression = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_Imp_Joueurs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_JoueursClub = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Imp_Convocations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_Echeancier = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Imp_Matchs_Tour = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_Matchs_Tour_Tableau = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_Classement_Tableau = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_Resultat_Equipe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Imp_Stat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_ResFin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Imp_Palmares = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Imp_Explication = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddb_Aide = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_AProposDe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddb_Extra = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_ModifEquipe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModifMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Importation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ReValidationEquipes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_VerifConflit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Exportation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Export_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddb_Fichier,
            this.tsddb_Saisie,
            this.tsddb_Impression,
            this.tsddb_Aide,
            this.tsddb_Extra});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(754, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsddb_Fichier
            // 
            this.tsddb_Fichier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_Fichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Nouveau,
            this.tsmi_Charger,
            this.tsmi_Enregistrer,
            this.tsmi_EnregistrerSous,
            this.toolStripMenuItem2,
            this.tsmi_Export_XML,
            this.tsmi_Export_DBF,
            this.toolStripMenuItem8,
            this.tsmi_Quitter});
            this.tsddb_Fichier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Fichier.Name = "tsddb_Fichier";
            this.tsddb_Fichier.Size = new System.Drawing.Size(55, 22);
            this.tsddb_Fichier.Text = "Fichier";
            // 
            // tsmi_Nouveau
            // 
            this.tsmi_Nouveau.Name = "tsmi_Nouveau";
            this.tsmi_Nouveau.Size = new System.Drawing.Size(170, 22);
            this.tsmi_Nouveau.Text = "Nouveau Tournoi";
            // 
            // tsmi_Charger
            // 
            this.tsmi_Charger.Name = "tsmi_Charger";
            this.tsmi_Charger.Size = new System.Drawing.Size(170, 22);
            this.tsmi_Charger.Text = "Charger";
            // 
            // tsmi_Enregistrer
            // 
            this.tsmi_Enregistrer.Name = "tsmi_Enregistrer";
            this.tsmi_Enregistrer.Size = new System.Drawing.Size(170, 22);
            this.tsmi_Enregistrer.Text = "Enregistrer";
            // 
            // tsmi_EnregistrerSous
            // 
            this.tsmi_EnregistrerSous.Name = "tsmi_EnregistrerSous";
            this.tsmi_EnregistrerSous.Size = new System.Drawing.Size(170, 22);
            this.tsmi_EnregistrerSous.Text = "Enregistrer Sous ...";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmi_Export_DBF
            // 
            this.tsmi_Export_DBF.Name = "tsmi_Export_DBF";
            this.tsmi_Export_DBF.Size = new System.Drawing.Size(170, 22);
            this.tsmi_Export_DBF.Text = "Exportation DBF";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmi_Quitter
            // 
            this.tsmi_Quitter.Name = "tsmi_Quitter";
            this.tsmi_Quitter.Size = new System.Drawing.Size(170, 22);
            this.tsmi_Quitter.Text = "Quitter";
            // 
            // tsddb_Saisie
            // 
            this.tsddb_Saisie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_Saisie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_DataTournoi,
            this.tsmi_Salles,
            this.tsmi_Tableaux,
            this.toolStripMenuItem1,
            this.tsmi_Ligues,
            this.tsmi_Clubs,
            this.tsmi_Joueurs,
            this.tsmi_Inscriptions,
            this.tsmi_Paires,
            this.toolStripMenuItem3,
            this.tsmi_Repartition,
            this.tsmi_GestionMatchs});
            this.tsddb_Saisie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Saisie.Name = "tsddb_Saisie";
            this.tsddb_Saisie.Size = new System.Drawing.Size(49, 22);
            this.tsddb_Saisie.Text = "Saisie";
            // 
            // tsmi_DataTournoi
            // 
            this.tsmi_DataTournoi.Name = "tsmi_DataTournoi";
            this.tsmi_DataTournoi.Size = new System.Drawing.Size(198, 22);
            this.tsmi_DataTournoi.Text = "&Données Tournois ...";
            // 
            // tsmi_Salles
            // 
            this.tsmi_Salles.Name = "tsmi_Salles";
            this.tsmi_Salles.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Salles.Text = "Description des &salles ...";
            // 
            // tsmi_Tableaux
            // 
            this.tsmi_Tableaux.Name = "tsmi_Tableaux";
            this.tsmi_Tableaux.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Tableaux.Text = "Tableaux";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 6);
            // 
            // tsmi_Ligues
            // 
            this.tsmi_Ligues.Name = "tsmi_Ligues";
            this.tsmi_Ligues.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Ligues.Text = "Description Ligues";
            // 
            // tsmi_Clubs
            // 
            this.tsmi_Clubs.Name = "tsmi_Clubs";
            this.tsmi_Clubs.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Clubs.Text = "Description Clubs";
            // 
            // tsmi_Joueurs
            // 
            this.tsmi_Joueurs.Name = "tsmi_Joueurs";
            this.tsmi_Joueurs.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Joueurs.Text = "Descriptions Joueurs";
            // 
            // tsmi_Inscriptions
            // 
            this.tsmi_Inscriptions.Name = "tsmi_Inscriptions";
            this.tsmi_Inscriptions.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Inscriptions.Text = "Inscriptions Joueurs";
            // 
            // tsmi_Paires
            // 
            this.tsmi_Paires.Name = "tsmi_Paires";
            this.tsmi_Paires.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Paires.Text = "Constitution des paires";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(195, 6);
            // 
            // tsmi_Repartition
            // 
            this.tsmi_Repartition.Name = "tsmi_Repartition";
            this.tsmi_Repartition.Size = new System.Drawing.Size(198, 22);
            this.tsmi_Repartition.Text = "Répartition des matchs";
            // 
            // tsmi_GestionMatchs
            // 
            this.tsmi_GestionMatchs.Name = "tsmi_GestionMatchs";
            this.tsmi_GestionMatchs.Size = new System.Drawing.Size(198, 22);
            this.tsmi_GestionMatchs.Text = "Gestion des matchs";
            // 
            // tsddb_Impression
            // 
            this.tsddb_Impression.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_Impression.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Imp_Joueurs,
            this.tsmi_Imp_JoueursClub,
            this.toolStripMenuItem5,
            this.tsmi_Imp_Convocations,
            this.tsmi_Imp_Echeancier,
            this.toolStripMenuItem4,
            this.tsmi_Imp_Matchs_Tour,
            this.tsmi_Imp_Classement_Tableau,
            this.tsmi_Imp_Resultat_Equipe,
            this.toolStripMenuItem6,
            this.tsmi_Imp_Stat,
            this.tsmi_Imp_ResFin,
            this.tsmi_Imp_Palmares,
            this.toolStripMenuItem7,
            this.tsmi_Imp_Explication});
            this.tsddb_Impression.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_Impression.Image")));
            this.tsddb_Impression.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Impression.Name = "tsddb_Impression";
            this.tsddb_Impression.Size = new System.Drawing.Size(78, 22);
            this.tsddb_Impression.Text = "Impression";
            this.tsddb_Impression.DropDownOpening += new System.EventHandler(this.tsddb_Impression_DropDownOpening);
            // 
            // tsmi_Imp_Joueurs
            // 
            this.tsmi_Imp_Joueurs.Name = "tsmi_Imp_Joueurs";
            this.tsmi_Imp_Joueurs.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Joueurs.Text = "Liste des Joueurs";
            // 
            // tsmi_Imp_JoueursClub
            // 
            this.tsmi_Imp_JoueursClub.Name = "tsmi_Imp_JoueursClub";
            this.tsmi_Imp_JoueursClub.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_JoueursClub.Text = "Joueurs Par Club";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmi_Imp_Convocations
            // 
            this.tsmi_Imp_Convocations.Name = "tsmi_Imp_Convocations";
            this.tsmi_Imp_Convocations.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Convocations.Text = "Convocations";
            // 
            // tsmi_Imp_Echeancier
            // 
            this.tsmi_Imp_Echeancier.Name = "tsmi_Imp_Echeancier";
            this.tsmi_Imp_Echeancier.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Echeancier.Text = "Echeancier";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmi_Imp_Matchs_Tour
            // 
            this.tsmi_Imp_Matchs_Tour.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Imp_Matchs_Tour_Tableau});
            this.tsmi_Imp_Matchs_Tour.Name = "tsmi_Imp_Matchs_Tour";
            this.tsmi_Imp_Matchs_Tour.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Matchs_Tour.Text = "Matchs Tour";
            // 
            // tsmi_Imp_Matchs_Tour_Tableau
            // 
            this.tsmi_Imp_Matchs_Tour_Tableau.Name = "tsmi_Imp_Matchs_Tour_Tableau";
            this.tsmi_Imp_Matchs_Tour_Tableau.Size = new System.Drawing.Size(116, 22);
            this.tsmi_Imp_Matchs_Tour_Tableau.Text = "Tableau";
            // 
            // tsmi_Imp_Classement_Tableau
            // 
            this.tsmi_Imp_Classement_Tableau.Name = "tsmi_Imp_Classement_Tableau";
            this.tsmi_Imp_Classement_Tableau.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Classement_Tableau.Text = "Classement Tableau";
            // 
            // tsmi_Imp_Resultat_Equipe
            // 
            this.tsmi_Imp_Resultat_Equipe.Name = "tsmi_Imp_Resultat_Equipe";
            this.tsmi_Imp_Resultat_Equipe.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Resultat_Equipe.Text = "Resultat Equipe";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmi_Imp_Stat
            // 
            this.tsmi_Imp_Stat.Name = "tsmi_Imp_Stat";
            this.tsmi_Imp_Stat.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Stat.Text = "Statistiques";
            // 
            // tsmi_Imp_ResFin
            // 
            this.tsmi_Imp_ResFin.Name = "tsmi_Imp_ResFin";
            this.tsmi_Imp_ResFin.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_ResFin.Text = "Résultats Finaux";
            // 
            // tsmi_Imp_Palmares
            // 
            this.tsmi_Imp_Palmares.Name = "tsmi_Imp_Palmares";
            this.tsmi_Imp_Palmares.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Palmares.Text = "Palmarès";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmi_Imp_Explication
            // 
            this.tsmi_Imp_Explication.Name = "tsmi_Imp_Explication";
            this.tsmi_Imp_Explication.Size = new System.Drawing.Size(180, 22);
            this.tsmi_Imp_Explication.Text = "Explications M.S.P";
            // 
            // tsddb_Aide
            // 
            this.tsddb_Aide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_Aide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AProposDe});
            this.tsddb_Aide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Aide.Name = "tsddb_Aide";
            this.tsddb_Aide.Size = new System.Drawing.Size(44, 22);
            this.tsddb_Aide.Text = "Aide";
            this.tsddb_Aide.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // tsmi_AProposDe
            // 
            this.tsmi_AProposDe.Name = "tsmi_AProposDe";
            this.tsmi_AProposDe.Size = new System.Drawing.Size(150, 22);
            this.tsmi_AProposDe.Text = "A Propos de ...";
            // 
            // tsddb_Extra
            // 
            this.tsddb_Extra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_Extra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_ModifEquipe,
            this.tsmi_ModifMatch,
            this.tsmi_ReValidationEquipes,
            this.tsmi_VerifConflit,
            this.tsmi_Exportation,
            this.tsmi_Importation});
            this.tsddb_Extra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Extra.Name = "tsddb_Extra";
            this.tsddb_Extra.Size = new System.Drawing.Size(45, 22);
            this.tsddb_Extra.Text = "Extra";
            this.tsddb_Extra.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // tsmi_ModifEquipe
            // 
            this.tsmi_ModifEquipe.Name = "tsmi_ModifEquipe";
            this.tsmi_ModifEquipe.Size = new System.Drawing.Size(266, 22);
            this.tsmi_ModifEquipe.Text = "Chgt Joueur Dans Equipe";
            // 
            // tsmi_ModifMatch
            // 
            this.tsmi_ModifMatch.Name = "tsmi_ModifMatch";
            this.tsmi_ModifMatch.Size = new System.Drawing.Size(266, 22);
            this.tsmi_ModifMatch.Text = "Remplacement d'une équipe dans les matchs";
            // 
            // tsmi_ReValidationEquipes
            // 
            this.tsmi_ReValidationEquipes.Name = "tsmi_ReValidationEquipes";
            this.tsmi_ReValidationEquipes.Size = new System.Drawing.Size(266, 22);
            this.tsmi_ReValidationEquipes.Text = "Re-validation des équipes";
            // 
            // tsmi_VerifConflit
            // 
            this.tsmi_VerifConflit.Name = "tsmi_VerifConflit";
            this.tsmi_VerifConflit.Size = new System.Drawing.Size(266, 22);
            this.tsmi_VerifConflit.Text = "Vérification des conflits d'inscription";
            // 
            // tsmi_Exportation
            // 
            this.tsmi_Exportation.Name = "tsmi_Exportation";
            this.tsmi_Exportation.Size = new System.Drawing.Size(266, 22);
            this.tsmi_Exportation.Text = "Exportation";
            // 
            // tsmi_Importation
            // 
            this.tsmi_Importation.Name = "tsmi_Importation";
            this.tsmi_Importation.Size = new System.Drawing.Size(266, 22);
            this.tsmi_Importation.Text = "Importation";
            // 
            // tsmi_Export_XML
            // 
            this.tsmi_Export_XML.Name = "tsmi_Export_XML";
            this.tsmi_Export_XML.Size = new System.Drawing.Size(170, 22);
            this.tsmi_Export_XML.Text = "Exportation XML";
            this.tsmi_Export_XML.Click += new System.EventHandler(this.tsmi_Export_XML_Click);
            // 
            // mdiMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 534);
            this.Controls.Add(this.toolStrip1);
            this.Name = "mdiMain";
            this.Text = "Ronde Suisse Badminton";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Setup order matters: the menu items must exist before their Click events can be wired,
        /// and the MDI client must exist before any child form sets MdiParent to this window.
        /// </summary>
        public mdiMain()
        {
            // Must run first, because every field touched below is null until this call creates
            // it.
            InitializeComponent();

            // The client is the one that IsMdiContainer creates, so MdiParent accepts this form.
            this.IsMdiContainer = true;
            // First() throws if no MdiClient is present, so this line has to stay after
            // IsMdiContainer is set to true.
            this.mdiClient1 = this.Controls.OfType<MdiClient>().First();

            //--- mdiClient1 ---------------------------------
            this.mdiClient1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Fills the area below the toolbar, so child forms are clipped to that region.
            this.mdiClient1.Name = "mdiClient1";
            this.mdiClient1.BackgroundImage = null;
            // Lets the client area accept drag-and-drop. No drop handler is attached in this
            // class.
            mdiClient1.AllowDrop = true;
           
            // Replaces the caption "Ronde Suisse Badminton" set in InitializeComponent, so this
            // text is the one the user sees.
            this.Text = "Tournois";
            this.WindowState = FormWindowState.Maximized;
                        
            
            // File menu: new, load, save, save-as and quit. Load and new both ask whether to save
            // the current tournament first.
            tsmi_Nouveau.Click += new System.EventHandler(this.tsmi_Nouveau_Click);
            tsmi_Charger.Click += new System.EventHandler(this.tsmi_Charger_Click);
            tsmi_Enregistrer.Click += new System.EventHandler(this.tsmi_Enregistrer_Click);
            tsmi_EnregistrerSous.Click += new System.EventHandler(this.tsmi_EnregistrerSous_Click);
            tsmi_Quitter.Click += new System.EventHandler(this.tsmi_Quitter_Click);

            // The DBF export is wired here; the XML export was already wired in
            // InitializeComponent and must not be attached again, or it would run twice per click.
            this.tsmi_Export_DBF.Click += new System.EventHandler(this.tsmi_Export_DBF_Click);

            // Data-entry menu. Most of these entries open non-modal MDI children, except the
            // tournament-settings dialog, which is modal.
            this.tsmi_DataTournoi.Click += new System.EventHandler(this.tsmi_DataTournoi_Click);
            this.tsmi_Tableaux.Click +=new EventHandler(tsmi_Tableaux_Click);
            tsmi_Salles.Click += new EventHandler(tsmi_Salles_Click);
            tsmi_Ligues.Click += new System.EventHandler(this.tsmi_Ligues_Click);
            tsmi_Clubs.Click += new System.EventHandler(this.tsmi_Clubs_Click);
            tsmi_Joueurs.Click += new System.EventHandler(this.tsmi_Joueurs_Click);
            tsmi_Inscriptions.Click += new System.EventHandler(this.tsmi_Inscriptions_Click);
            tsmi_Paires.Click += new System.EventHandler(this.tsmi_Paires_Click);
            this.tsmi_GestionMatchs.Click += new System.EventHandler(this.tsmi_GestionMatchs_Click);
            this.tsmi_AProposDe.Click += new System.EventHandler(this.tsmi_AProposDe_Click);

            // Extra menu tools that rewrite teams and matches or check registrations.
            tsmi_Repartition.Click +=new EventHandler(tsmi_Repartition_Click);
            this.tsmi_ModifEquipe.Click += new System.EventHandler(this.tsmi_ModifEquipe_Click);
            this.tsmi_ModifMatch.Click += new System.EventHandler(this.tsmi_ModifMatch_Click);
            tsmi_ReValidationEquipes.Click +=new EventHandler(tsmi_ReValidationEquipes_Click);
            tsmi_VerifConflit.Click +=new EventHandler(tsmi_VerifConflit_Click);

            // Print entries that need no draw or team choice. The draw-dependent print entries get
            // their handlers when the menu opens, in tsddb_Impression_DropDownOpening.
            tsmi_Imp_Joueurs.Click+=new EventHandler(tsmi_Imp_Joueurs_Click);
            tsmi_Imp_JoueursClub.Click+=new EventHandler(tsmi_Imp_JoueursClub_Click);
            tsmi_Imp_Convocations.Click += new System.EventHandler(this.tsmi_Imp_Convocations_Click);
            tsmi_Imp_Echeancier.Click +=new EventHandler(tsmi_Imp_Echeancier_Click);
            tsmi_Imp_Stat.Click +=new EventHandler(tsmi_Imp_Stat_Click);
            tsmi_Imp_ResFin.Click +=new EventHandler(tsmi_Imp_ResFin_Click);
            tsmi_Imp_Palmares.Click +=new EventHandler(tsmi_Imp_Palmares_Click);
            tsmi_Imp_Explication.Click +=new EventHandler(tsmi_Imp_Explication_Click);

            tsmi_Exportation.Click +=new EventHandler(tsmi_Exportation_Click);
            tsmi_Importation.Click += new EventHandler(tsmi_Importation_Click);

            // The Load handler opens a file dialog as soon as the window first appears.
            Load += new EventHandler(mdiMain_Load);       
        }


        /// <summary>
        /// Modal: the main window is blocked until the export form closes.
        /// </summary>
        private void tsmi_Exportation_Click(object sender, EventArgs e)
        {
            Saisie.Exportation frm = new Saisie.Exportation();
            frm.ShowDialog();
        }

        /// <summary>
        /// Modal, like the export form.
        /// </summary>
        private void tsmi_Importation_Click(object sender, EventArgs e)
        {
            Saisie.Importation frm = new Saisie.Importation();
            frm.ShowDialog();
        }

        /// <summary>
        /// Returns false and shows one alert listing every player whose licence number is blank or
        /// made only of zeros and spaces. Both exports call this first and stop on false. A
        /// tournament with no players passes.
        /// </summary>
        public bool VerificationOK()
        {
            // Accumulates "first name last name" lines, one per faulty player, so the alert can
            // list them all at once.
            string sListeJoueur="";

            //-- Vérification des Numéro de licences -----------------------------------
            IEnumerable<Joueur> query = from s in Globale.TournoisEnCours.Joueurs_Tournoi select s;
            foreach (var j in query)
            {
                // The second test removes every '0' before trimming. For example, "000 " becomes "
                // " and then "", so it is rejected, while "0A1" becomes "A1" and is kept.
                if (j.Num_Licence.Trim().Length == 0 || j.Num_Licence.Replace("0", "").Trim().Length == 0)
                {
                    sListeJoueur += j.Prenom + " " + j.Nom + "\n";
                }
            }

            // A non-empty list means at least one player failed, so the export is refused.
            if (sListeJoueur.Length > 0)
            {
                Globale.Alerte("Veuillez compléter les numéros de licences des joueurs suivants avant d'exporter les données : \n" + sListeJoueur);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes finished matches to a .dbf file chosen by the user. Any exception during writing
        /// is caught and shown as an alert, so a failed export never leaves the handler by
        /// throwing.
        /// </summary>
        private void tsmi_Export_DBF_Click(object sender, EventArgs e)
        {
            // The licence check runs before the file dialog, so the user fixes data before
            // choosing a file.
            if (!VerificationOK()) return;

            //-- Exportation -----------------------------------

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "dbf files (*.dbf)|*.dbf";
                // Cancelling the dialog ends the export silently, with no alert.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                string sFichier = saveFileDialog1.FileName;
                // Writes the semicolon-separated column-name line to the chosen path; the same
                // path is passed to ExportDBF once the rows are gathered.
                Globale.WriteCreateFile(sFichier, "DATE;NATURE;NIVTOURN;ZONE;DIVISION;POULE;TOURNOI;IDRENC;IDMATCH;STADE;DISCIPLI;NIVEAU;NUG;VG;NG;PG;SG;CATG;CLUG;DEPG;CLAG;CPPPG;ECLAG;NUPG;VPG;NPG;PPG;SPG;CATPG;CLUPG;DEPPG;CLAPG;CPPPPG;ECLAPG;NUP;VP;NP;PP;SP;CATP;CLUP;DEPP;CLAP;CPPPP;ECLAP;NUPP;VPP;NPP;PPP;SPP;CATPP;CLUPP;DEPPP;CLAPP;CPPPPP;ECLAPP;RES");

                Fichier_DBF dbf = new Fichier_DBF();


                // Matches with a negative second-team id are left out. The rest are ordered by
                // draw, then round, then match number, which fixes the row order in the file.
                var query = from s in Globale.TournoisEnCours.Matchs
                            where s.Id_Equipe2 >= 0
                            orderby s.Id_Tableau, s.Tour_Jeu, s.Numero_Match
                            select s;
                // ToList takes a snapshot of the query before the loop runs.
                foreach (Match m in query.ToList())
                {
                    // Only matches in the Termine state become rows; scheduled or running matches
                    // are skipped.
                    if (m.Etat != Match.Etat_Match.Termine) continue;

                    dbf.AjouteLigne(m);
                }

                // Called even when no match qualified, so the file is still produced with no match
                // rows.
                dbf.ExportDBF(sFichier);

                Globale.Alerte("Exportation terminée.");
            }
            catch (Exception ex)
            {
                // The exception's message is the only feedback; the file may be left partly
                // written.
                Globale.Alerte(ex.Message);
            }
        }





        /// <summary>
        /// Returns an empty string when the player's registration in the discipline of this draw
        /// matches the draw's category, otherwise one line ending in "&lt;br/&gt;". The discipline
        /// comes from the draw type: SD or SH read Insr_Simple, DD or DH read Insr_Double, and any
        /// other type, "Mx" included, reads Insr_Mixte. For example, a DH draw of category "A" and
        /// a player with Insr_Double "B" produce a line showing "(Double : B)".
        /// </summary>
        private string VerifConflitJoueur(Tableau tableau, Joueur joueur)
        {
            string erreur = "";

            // Types are compared as exact strings, so a type in other letter case falls through to
            // the mixed branch.
            if (tableau.Type == "SD" || tableau.Type == "SH")
            {
                if (joueur.Insr_Simple != tableau.Categorie)
                {
                    erreur += joueur.ToString() + " (Simple : " + joueur.Insr_Simple + ") ne joue pas dans le bon tableau (échéancier).<br/>\n ";
                }
            }
            else if (tableau.Type == "DD" || tableau.Type == "DH")
            {
                if (joueur.Insr_Double != tableau.Categorie)
                {
                    erreur += joueur.ToString() + " (Double : " + joueur.Insr_Double + ") ne joue pas dans le bon tableau (échéancier).<br/>\n ";
                }
            }
            else
            {
                if (joueur.Insr_Mixte != tableau.Categorie)
                {
                    erreur += joueur.ToString() + " (Mixte : " + joueur.Insr_Mixte + ") ne joue pas dans le bon tableau (échéancier).<br/>\n ";
                }
            }

            return erreur;
        }


        /// <summary>
        /// Builds a report in two passes and prints it. The first pass checks each player's doubles
        /// and mixed partnerships. The second checks, for every computed match, that each player is
        /// registered in the category of the draw the match belongs to. Messages carry
        /// "&lt;br/&gt;" line breaks for the printed report.
        /// </summary>
        private void tsmi_VerifConflit_Click(object sender, EventArgs e)
        {
            string erreur="";

            IEnumerable<Joueur> rq = from s in Globale.TournoisEnCours.Joueurs_Tournoi
                                               select s;
            foreach (var j in rq)
            {
                // Registered in doubles (non-empty Insr_Double) but with partner id 0 is reported
                // as having no partner.
                if (j.Insr_Double.Length > 0 && j.Partenaire_Double == 0)
                    erreur += "Sans Part : " + j.ToString() + ".<br/>\n ";

                if (j.Insr_Mixte.Length > 0 && j.Partenaire_Mixte == 0)
                    erreur += "Sans Part : " + j.ToString() + ".<br/>\n ";

                // Each side of a pair is checked separately. In a mutual pair whose players are
                // registered in different categories, the "Tableau different" line therefore
                // appears twice, once from each player.
                if (j.Insr_Double.Length > 0 && j.Partenaire_Double != 0)
                {
                    Joueur jPart = Globale.TournoisEnCours.Recherche_Joueur(j.Partenaire_Double);
                    // A partner who is no longer in the tournament is reported as no partner.
                    if (jPart == null)
                        erreur += "Sans Part : " + j.ToString() + ".<br/>\n ";
                    else if (jPart.Partenaire_Double != j.Id_Joueur)
                    {
                        erreur += "Part. Absent : " + j.ToString() + " avec " + jPart.ToString() + " mais pas l'inverse.<br/>\n ";
                    }
                    // Runs even after a "Part. Absent" message, so one player can produce two
                    // lines for the same partner.
                    if (jPart != null && jPart.Insr_Double != j.Insr_Double)
                    {
                        erreur += "Tableau different : " + j.ToString() + " (" + j.Insr_Double + ") inscrit avec " + jPart.ToString() + " (" + jPart.Insr_Double + ") mais pas dans le même tableau.<br/>\n ";
                    }
                }

                // Same three checks as doubles, using the mixed partner and Insr_Mixte.
                if (j.Insr_Mixte.Length > 0 && j.Partenaire_Mixte != 0)
                {
                    Joueur jPart = Globale.TournoisEnCours.Recherche_Joueur(j.Partenaire_Mixte);
                    if (jPart == null)
                        erreur += "Sans Part : " + j.ToString() + ".<br/>\n ";
                    else if (jPart.Partenaire_Mixte != j.Id_Joueur)
                    {
                        erreur += "Part. Absent : " + j.ToString() + " avec " + jPart.ToString() + " mais pas l'inverse.<br/>\n ";
                    }
                    if (jPart != null && jPart.Insr_Mixte != j.Insr_Mixte)
                    {
                        erreur += "Tableau different : " + j.ToString() + " (" + j.Insr_Mixte + ") inscrit avec " + jPart.ToString() + " (" + jPart.Insr_Mixte + ") mais pas dans le même tableau.<br/>\n ";
                    }
                }
            }


            //-- Verifie avec les matchs ------------------------

            IEnumerable<Match> q_Matchs = from s in Globale.TournoisEnCours.Matchs
                                           where s.Etat != Match.Etat_Match.NonCalcule && s.Id_Equipe2 >= 0
                                           select s;
            // Only matches that are not NonCalcule and whose second-team id is not negative are
            // checked.
            foreach (Match m in q_Matchs)
            {
                // A match whose draw is gone is skipped without a message.
                Tableau t = Globale.TournoisEnCours.Recherche_Tableau(m.Id_Tableau);
                if (t == null) continue;

                Equipe e1 = Globale.TournoisEnCours.Recherche_Equipe(m.Id_Equipe1);
                // If the first team or its first player is not found, the whole match is skipped,
                // including the second team. A singles team has no second player.
                if (e1 == null) continue;

                Joueur j11 = Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur1);
                if (j11 == null) continue;

                // Null for a singles team or a missing player, and then only the first player is
                // checked.
                Joueur j12 = Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur2);

                // Players are checked once per match, so a player in the wrong draw is reported
                // once for each match they play there.
                erreur += VerifConflitJoueur(t, j11);
                if (j12 != null) erreur += VerifConflitJoueur(t, j12);


                Equipe e2 = Globale.TournoisEnCours.Recherche_Equipe(m.Id_Equipe2);
                // By this point the first team's messages have already been added; only the second
                // team is skipped.
                if (e2 == null) continue;

                Joueur j21 = Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur1);
                if (j21 == null) continue;

                Joueur j22 = Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur2);

                erreur += VerifConflitJoueur(t, j21);
                if (j22 != null) erreur += VerifConflitJoueur(t, j22);

            }

            // An empty report is replaced by a fixed text, so the print always has content.
            if (erreur.Length == 0)
                erreur = "Aucun Conflit";

            // The first argument is a fixed key and the second the title; the body is the
            // accumulated text.
            RondeSuisse.Impression.Impression.Impression_General("verifins", "Verif. Inscriptions", erreur);
        }

        /// <summary>
        /// Modal tool; changes it makes are seen by later actions through the shared tournament.
        /// </summary>
        private void tsmi_ModifEquipe_Click(object sender, EventArgs e)
        {
            ModifEquipe frm = new ModifEquipe();
            frm.ShowDialog();
        }

        /// <summary>
        /// Modal, like the team-edit tool.
        /// </summary>
        private void tsmi_ModifMatch_Click(object sender, EventArgs e)
        {
            ModifMatch frm = new ModifMatch();
            frm.ShowDialog();
        }

        /// <summary>
        /// Re-creer les equipes en fonction du sexe des joueurs
        /// </summary>
        private void tsmi_ReValidationEquipes_Click(object sender, EventArgs e)
        {
            //-- Changement des tableaux ----
            foreach (Joueur j in Globale.TournoisEnCours.Joueurs_Tournoi)
            {
                // For each player, every team containing that player is visited. A two-player team
                // is therefore visited twice, and the visit of whichever player comes later in
                // Joueurs_Tournoi sets the final draw when the two registrations differ.
                foreach (Equipe eq in Globale.TournoisEnCours.Equipes_Tournoi)
                {
                    if (eq.Id_Joueur1 != j.Id_Joueur && eq.Id_Joueur2 != j.Id_Joueur) continue;

                    // A second-player id of 0 marks a singles team. Its draw is chosen from the
                    // player's sex (SH or SD) and the player's singles registration.
                    if (eq.Id_Joueur2 == 0)
                    {
                        TypeCompositionEquipe typeD = new TypeCompositionEquipe(j.Sexe_Homme ? "SH" : "SD");
                        Tableau t = Globale.TournoisEnCours.Recherche_Tableau(typeD, Globale.TournoisEnCours.GetCategorieCompositionEquipe(j.Insr_Simple));
                        // No draw of that type and category exists, so the team keeps its current
                        // draw.
                        if (t == null) continue;
                        if (eq.Id_Tableau != t.Id_Tableau) eq.Id_Tableau = t.Id_Tableau;
                    }
                    else
                    {
                        Joueur jP = Globale.TournoisEnCours.Recherche_Joueur(eq.Id_Joueur1 == j.Id_Joueur ? eq.Id_Joueur2 : eq.Id_Joueur1);
                        // A team whose other player no longer exists keeps its current draw.
                        if (jP == null) continue;
                        // Same sex gives a doubles draw (DH or DD) from the visiting player's
                        // doubles registration. Mixed sexes give the "Mx" draw from the visiting
                        // player's mixed registration.
                        if (j.Sexe_Homme == jP.Sexe_Homme)
                        {
                            TypeCompositionEquipe typeD = new TypeCompositionEquipe(j.Sexe_Homme ? "DH" : "DD");
                            Tableau t = Globale.TournoisEnCours.Recherche_Tableau(typeD, Globale.TournoisEnCours.GetCategorieCompositionEquipe(j.Insr_Double));
                            if (t == null) continue;
                            if (eq.Id_Tableau != t.Id_Tableau) eq.Id_Tableau = t.Id_Tableau;
                        }
                        else
                        {
                            TypeCompositionEquipe typeM = new TypeCompositionEquipe("Mx");
                            Tableau t = Globale.TournoisEnCours.Recherche_Tableau(typeM, Globale.TournoisEnCours.GetCategorieCompositionEquipe(j.Insr_Mixte));
                            if (t == null) continue;
                            if (eq.Id_Tableau != t.Id_Tableau) eq.Id_Tableau = t.Id_Tableau;
                        }
                    }

                }

            }


            //-- Suppression des Equipes inutiles ----
            List<Equipe> lstSuppr = new List<Equipe>();

            // Second pass: gathers teams to delete. Only teams that appear in no match, on either
            // side, are candidates.
            foreach (Equipe sEquipe in Globale.TournoisEnCours.Equipes_Tournoi)
            {
                IEnumerable<Match> lstMatchEq;
                lstMatchEq = from s in Globale.TournoisEnCours.Matchs
                             where s.Id_Equipe1 == sEquipe.Id_Equipe
                             select s;
                // Any match using the team as first side keeps it, whatever its draw.
                if (lstMatchEq.Count() > 0) continue;

                lstMatchEq = from s in Globale.TournoisEnCours.Matchs
                             where s.Id_Equipe2 == sEquipe.Id_Equipe
                             select s;
                if (lstMatchEq.Count() > 0) continue;

                //-- Vérification de la validité de l'équipe : par rapport aux tableaux ------
                Tableau t;
                Joueur j;

                t = Globale.TournoisEnCours.Recherche_Tableau(sEquipe.Id_Tableau);
                // A team whose draw no longer exists is kept.
                if (t == null) continue;

                j = Globale.TournoisEnCours.Recherche_Joueur(sEquipe.Id_Joueur1);
                if (j != null)
                {
                    // Picks the registration that matches the draw's discipline: mixed for "Mx",
                    // singles for SH or SD, doubles otherwise.
                    string strInscr = t.Type == "Mx" ? j.Insr_Mixte : (t.Type=="SH" || t.Type=="SD")?j.Insr_Simple:j.Insr_Double;
                    Tableau tj = Globale.TournoisEnCours.Recherche_Tableau(new TypeCompositionEquipe( t.Type), Globale.TournoisEnCours.GetCategorieCompositionEquipe(strInscr));
                    // If the player's registration leads to no draw, the team is kept rather than
                    // deleted.
                    if (tj == null) continue;
                    // Player 1 still fits this draw, so the team is kept. If player 1 is missing
                    // or fits another draw, the check moves on to player 2.
                    if(tj.Id_Tableau==t.Id_Tableau) continue;
                }

                // Worked case: a doubles team with no matches whose player 1 now belongs to
                // category B while the draw is A is deleted, unless player 2 still fits A or has
                // no matching draw. A singles team is deleted as soon as its one player fails.
                if (sEquipe.Id_Joueur2 > 0)
                {
                    j = Globale.TournoisEnCours.Recherche_Joueur(sEquipe.Id_Joueur2);
                    if (j != null)
                    {
                        string strInscr = t.Type == "Mx" ? j.Insr_Mixte : (t.Type == "SH" || t.Type == "SD") ? j.Insr_Simple : j.Insr_Double;
                        Tableau tj = Globale.TournoisEnCours.Recherche_Tableau(new TypeCompositionEquipe(t.Type), Globale.TournoisEnCours.GetCategorieCompositionEquipe(strInscr));
                        if (tj == null) continue;
                        if (tj.Id_Tableau == t.Id_Tableau) continue;
                    }
                }

                //-- On supprime -------------
                lstSuppr.Add(sEquipe);
            }

            // Removal happens after the loop because removing inside the foreach would change the
            // collection being enumerated.
            for (int i = 0; i < lstSuppr.Count; i++)
                Globale.TournoisEnCours.Equipes_Tournoi.Remove(lstSuppr[i]);

            Globale.Alerte("Réévaluation terminée !");
        }

        /// <summary>
        /// These print entries call static Impression methods with no arguments.
        /// </summary>
        private void tsmi_Imp_Explication_Click(object sender, System.EventArgs e)
        {
            RondeSuisse.Impression.Impression.Impression_Explication();
        }

        private void tsmi_Imp_Palmares_Click(object sender, System.EventArgs e)
        {
            RondeSuisse.Impression.Impression.Impression_Palmares();
        }

        private void tsmi_Imp_ResFin_Click(object sender, System.EventArgs e)
        {
            RondeSuisse.Impression.Impression.Impression_Resultat_Final();
        }

        private void tsmi_Imp_Stat_Click(object sender, System.EventArgs e)
        {
            RondeSuisse.Impression.Impression.Impression_Stat();
        }

        private void tsmi_Imp_JoueursClub_Click(object sender,EventArgs e)
        {
            RondeSuisse.Impression.Impression.Impression_Joueurs_Club();
        }

        private void tsmi_Imp_Joueurs_Click(object sender, EventArgs e)
        {
            RondeSuisse.Impression.Impression.Impression_Joueurs();
        }

        private void tsmi_Imp_Echeancier_Click(object sender, System.EventArgs e)
        {
            // Opened as an MDI child, non-modal; each click creates a new window.
            RondeSuisse.Impression.echeancier impEcheancier = new RondeSuisse.Impression.echeancier();
            impEcheancier.MdiParent = this;
            impEcheancier.Show();
        }

        private void tsmi_Imp_Convocations_Click(object sender, System.EventArgs e)
        {
            // Non-modal MDI child, like the schedule print window.
            RondeSuisse.Impression.convocation f = new RondeSuisse.Impression.convocation();
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// Menu items built in tsddb_Impression_DropDownOpening put the round number in their Tag
        /// and the Tableau in their parent item's Tag. The casts here rely on that.
        /// </summary>
        private void tsiTour_Click(object sender, System.EventArgs e)
        {
            // Ignores any sender that is not a menu item; otherwise the casts below would fail.
            if (!(sender is ToolStripItem)) return;
            ToolStripItem ts = sender as ToolStripItem;
            // Unboxing requires Tag to hold an int, which the submenu builder stores for each
            // round.
            int itour = (int)ts.Tag;
            Tableau t = (Tableau)((ToolStripMenuItem)ts.OwnerItem).Tag;
            RondeSuisse.Impression.Impression.Impression_Matchs_Tour(t, itour);
        }

        private void tsiClassPrinc_Click(object sender, System.EventArgs e)
        {
            // The draw's own item is clicked here, so its Tag, not its parent's, holds the
            // Tableau.
            if (!(sender is ToolStripItem)) return;
            ToolStripMenuItem ts = sender as ToolStripMenuItem;
            Tableau t = (Tableau)ts.Tag;
            RondeSuisse.Impression.Impression.Impression_Classement_Tableau(t);
        }

        private void tsiResultatEquipe_Click(object sender, System.EventArgs e)
        {
            if (!(sender is ToolStripItem)) return;
            ToolStripItem ts = sender as ToolStripItem;
            // The Tag is the Equipe set when the team list for the draw was built.
            Equipe eq = (Equipe)ts.Tag;
            RondeSuisse.Impression.Impression.Impression_Resultat_Equipe(eq);
        }

        private void mdiMain_Load(object sender, EventArgs e)
        {
            // Passing false skips the save question, since nothing is open yet at start-up.
            Chargement_Tournoi(false);
        }

        /// <summary>
        /// Asks to save first when bConfirmation is true. Cancel aborts, and a failed save aborts
        /// with an alert. Cancelling the file dialog, or choosing a file that cannot be loaded,
        /// replaces the current tournament with an empty one, with no file name, so the next save
        /// asks for one.
        /// </summary>
        private void Chargement_Tournoi(bool bConfirmation)
        {
            DialogResult dr;
            if (bConfirmation)
            {
                // Yes saves first; No loads without saving; Cancel keeps everything as it is.
                dr = Globale.OuiNonAnnuler("Confirmation", "Voulez vous enregistrer votre tournoi avant d'en charger un autre ?");
                if (dr == DialogResult.Cancel) return;
                if (dr == DialogResult.Yes) if (!Data_Tournoi.Sauvegarde(true)) { Globale.Alerte("Erreur lors de la sauvegarde"); return; }
            }


            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Fichiers alvoto (*.alvoto)|*.alvoto|Tous les fichiers (*.*)|*.*";
            // Declining the dialog still resets the tournament, so the previous one is dropped
            // without a save.
            if (f.ShowDialog() != DialogResult.OK)
            {
                Data_Tournoi.FileName = "";
                Globale.TournoisEnCours = new Tournoi();
                return;
            }


            Tournoi tournoi = null;
            try
            {
                // The whole file is read into memory, then parsed as XML.
                string sDataSerialise = File.ReadAllText(f.FileName);
                XmlDocument xml = new XmlDocument();
                // With no resolver, parsing does not fetch external DTDs or entities named in the
                // file.
                xml.XmlResolver = null;
                xml.LoadXml(sDataSerialise);
                // The parsed document's InnerXml is deserialized, so malformed XML fails in
                // LoadXml before deserialization is tried.
                tournoi = Globale.Deserialize_Tournoi(xml.InnerXml);
            }
            catch (Exception)
            {
                // Any read, parse or deserialize error ends here; tournoi stays null and the
                // fallback below applies.
                Globale.Alerte("Erreur de chargement du fichier");
            }
            // A file that cannot be read or loaded leaves an empty tournament with no file name,
            // as a cancelled choice does.
            Data_Tournoi.FileName = tournoi == null ? "" : f.FileName;
            // The shared tournament is always replaced, by the loaded one or by an empty Tournoi.
            Globale.TournoisEnCours = tournoi ?? new Tournoi();
        }

        private void tsmi_Nouveau_Click(object sender, EventArgs e)
        {
            // Asks the same question as loading; Cancel leaves the current tournament untouched.
            DialogResult dr = Globale.OuiNonAnnuler("Confirmation", "Voulez vous enregistrer votre tournoi avant d'en charger un autre ?");
            if (dr == DialogResult.Cancel) return;
            if (dr == DialogResult.Yes) if (!Data_Tournoi.Sauvegarde(true)) { Globale.Alerte("Erreur lors de la sauvegarde"); return; }

            // Clearing the file name along with the tournament stops the empty tournament from
            // being saved over the old file.
            Data_Tournoi.FileName = "";
            Globale.TournoisEnCours= new Tournoi();
        }

        private void tsmi_Charger_Click(object sender, EventArgs e)
        {
            Chargement_Tournoi(true);
        }



        private void tsmi_EnregistrerSous_Click(object sender, EventArgs e)
        {
            // The success message appears only when Sauvegarde returns true; a false return shows
            // nothing here.
            if (Data_Tournoi.Sauvegarde(true, true)) 
                Globale.Information("Enregistrement terminé");       
        }

        /// <summary>
        /// Runs for every close, including the Quitter menu entry, because it calls Close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // With automatic saving on, the window closes without asking.
            if (!Globale.TournoisEnCours.Enreg_Auto)
            {
                DialogResult dr = Globale.OuiNonAnnuler("Confirmation", "Voulez vous enregistrer votre tournoi avant de quitter ?");
                // Cancel stops the close. No lets it go ahead without saving.
                if (dr == DialogResult.Cancel) e.Cancel = true;
                if (dr == DialogResult.Yes) 
                {
                    // A failed or declined save also stops the close, so the data is not lost.
                    if(!Data_Tournoi.Sauvegarde(true))
                    {
                        Globale.Alerte("Sauvegarde annulée");
                        e.Cancel = true;
                    }
                }
            }

            // Called last so that handlers of the Closing event see the Cancel decision made
            // above.
            base.OnClosing(e);
        }

        private void tsmi_Quitter_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmi_Enregistrer_Click(object sender, EventArgs e)
        {
            // The result is ignored: no message is shown on success or failure.
            Data_Tournoi.Sauvegarde(false);
        }

        private void tsmi_DataTournoi_Click(object sender, EventArgs e)
        {

            // The dialog is seeded with the current tournament; values are copied back only when
            // it returns OK.
            SaisieTournoi f = new SaisieTournoi(Globale.TournoisEnCours);
            if (f.ShowDialog() != DialogResult.OK) return;
            // Each field is read through its own getter, so a setting added to the dialog also
            // needs a line here.
            Globale.TournoisEnCours.Libelle = f.GetLibelle();
            Globale.TournoisEnCours.Nb_Sets_Gagnants = f.GetNbSetGagnant();
            Globale.TournoisEnCours.Tps_Repos_Simple = f.GetTpsRepos_Simple();
            Globale.TournoisEnCours.Tps_Repos_Double = f.GetTpsRepos_Double();
            Globale.TournoisEnCours.Tps_Repos_Mixte = f.GetTpsRepos_Mixte();
            Globale.TournoisEnCours.Enreg_Auto = f.GetEnreg_Auto();
            Globale.TournoisEnCours.Verif_Score = f.GetVerification_Score();
            Globale.TournoisEnCours.Tps_Convocation_Avant_Lancement = f.GetTpsAvtLancement();

            // GetTarif(row, column): the first argument 0 to 2 picks tariff 1 to 3, and the second
            // argument 1 to 3 picks the Tab field. For example, GetTarif(1, 3) fills Tarif2Tab3.
            Globale.TournoisEnCours.Tarif1Tab1 = f.GetTarif(0, 1);
            Globale.TournoisEnCours.Tarif1Tab2 = f.GetTarif(0, 2);
            Globale.TournoisEnCours.Tarif1Tab3 = f.GetTarif(0, 3);

            Globale.TournoisEnCours.Tarif2Tab1 = f.GetTarif(1, 1);
            Globale.TournoisEnCours.Tarif2Tab2 = f.GetTarif(1, 2);
            Globale.TournoisEnCours.Tarif2Tab3 = f.GetTarif(1, 3);

            Globale.TournoisEnCours.Tarif3Tab1 = f.GetTarif(2, 1);
            Globale.TournoisEnCours.Tarif3Tab2 = f.GetTarif(2, 2);
            Globale.TournoisEnCours.Tarif3Tab3 = f.GetTarif(2, 3);

            Globale.TournoisEnCours.Tarif1Lib = f.GetTarif1Libelle();
            Globale.TournoisEnCours.Tarif2Lib = f.GetTarif2Libelle();
            Globale.TournoisEnCours.Tarif3Lib = f.GetTarif3Libelle();
        }

        /// <summary>
        /// Saisie des gymnases
        /// </summary>
        private void tsmi_Salles_Click(object sender, EventArgs e)
        {
            // Each click creates a new child window, so several copies of the same entry form can
            // be open at once.
            Saisie.Salle frm = new Saisie.Salle();
            frm.MdiParent = this;
            frm.Show();
        }
        private void tsmi_Tableaux_Click(object sender, EventArgs e)
        {
            // Non-modal MDI child, like the other entry forms.
            CategorieTableau frm = new CategorieTableau();
            frm.MdiParent = this;
            frm.Show();
        }

        private void tsmi_Ligues_Click(object sender, EventArgs e)
        {
            Saisie.Ligue frm = new Saisie.Ligue();
            frm.MdiParent = this;
            frm.Show();

        }

        private void tsmi_Clubs_Click(object sender, EventArgs e)
        {
            Saisie.Club frm = new Saisie.Club();
            frm.MdiParent = this;
            frm.Show();
        }
        private void tsmi_Joueurs_Click(object sender, EventArgs e)
        {
            Saisie.Joueur frm = new Saisie.Joueur();
            frm.MdiParent = this;
            frm.Show();
        }


        private void tsmi_Inscriptions_Click(object sender, EventArgs e)
        {
            Inscription frm = new Inscription();
            frm.MdiParent = this;
            frm.Show();
        }



        /// <summary>
        /// Creation des paires de joueur pour le match de double
        /// </summary>
        private void tsmi_Paires_Click(object sender, EventArgs e)
        {
            Paire frm = new Paire();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Saisie score + gestion des matchs et terrains
        /// </summary>
        private void tsmi_GestionMatchs_Click(object sender, EventArgs e)
        {
            Lancement frm = new Lancement();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Repartition des matchs en tableau
        /// </summary>
        private void tsmi_Repartition_Click(object sender, EventArgs e)
        {
            Saisie.RepartitionMatchs frm = new RepartitionMatchs();
            frm.MdiParent = this;
            frm.Show();
        }


        /// <summary>
        /// Modal window.
        /// </summary>
        private void tsmi_AProposDe_Click(object sender, EventArgs e)
        {
            AProposDe frm = new AProposDe();
            frm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the three draw-based submenus each time the Impression menu opens, so they
        /// match the current draws and teams. Clearing first stops entries from piling up on
        /// repeated openings. It also removes the static "Tableau" item placed under Matchs Tour in
        /// InitializeComponent at the first opening.
        /// </summary>
        private void tsddb_Impression_DropDownOpening(object sender, EventArgs e)
        {
            tsmi_Imp_Matchs_Tour.DropDownItems.Clear();
            tsmi_Imp_Classement_Tableau.DropDownItems.Clear();
            tsmi_Imp_Resultat_Equipe.DropDownItems.Clear();

            // Draws with no matches are left out. The order is by Type as a string, and draws of
            // the same type keep their list order.
            var qry = from s in Globale.TournoisEnCours.Tableaux
                      where s.GetNombreMatch() != 0
                      orderby s.Type
                      select s;

            foreach(Tableau t in qry)
            {
                ToolStripMenuItem tm = new ToolStripMenuItem();
                tm.Text = t.Type + " " + t.Categorie;
                // The submenu item holds the Tableau, which tsiTour_Click reads through OwnerItem.
                tm.Tag = t;
                tsmi_Imp_Matchs_Tour.DropDownItems.Add(tm);

                // One entry per round from 1 to Tour_Jeu; a Tour_Jeu of 3 gives "Tour 1" to "Tour
                // 3" with Tags 1 to 3. A Tour_Jeu of 0 adds none.
                for (int i = 1; i <= t.Tour_Jeu; i++)
                {
                    ToolStripItem tsi = new ToolStripMenuItem();
                    tsi.Text = "Tour " + i.ToString();
                    tsi.Tag = i;
                    tm.DropDownItems.Add(tsi);

                    tsi.Click += new EventHandler(tsiTour_Click);
                }

                // Unlike the other two lists, the ranking entry has no submenu; clicking it prints
                // directly.
                ToolStripMenuItem tm2 = new ToolStripMenuItem();
                tm2.Text = t.Type + " " + t.Categorie;
                tm2.Tag = t;
                tsmi_Imp_Classement_Tableau.DropDownItems.Add(tm2);
                tm2.Click += new EventHandler(tsiClassPrinc_Click);


                //-- Resultat Equipe ---------------
                ToolStripMenuItem tm3 = new ToolStripMenuItem();
                tm3.Text = t.Type + " " + t.Categorie;
                tm3.Tag = t;
                tsmi_Imp_Resultat_Equipe.DropDownItems.Add(tm3);

                // Lists teams of this draw with an id above 0, ordered by id; each item's Tag
                // holds the team for tsiResultatEquipe_Click.
                var query = from s in Globale.TournoisEnCours.Equipes_Tournoi 
                            where s.Id_Tableau == t.Id_Tableau && s.Id_Equipe > 0
                            orderby s.Id_Equipe
                            select s;
                foreach (Equipe equipe in query)
                {
                    ToolStripItem tsi = new ToolStripMenuItem();
                    tsi.Text = equipe.ToString();
                    tsi.Tag = equipe;
                    tm3.DropDownItems.Add(tsi);

                    tsi.Click += new EventHandler(tsiResultatEquipe_Click);
                }
            }
        }


        /// <summary>
        /// Builds a results document of clubs, players and finished matches grouped into draws and
        /// rounds, then writes it to a chosen XML file. Exceptions are caught and shown as an
        /// alert.
        /// </summary>
        private void tsmi_Export_XML_Click(object sender, EventArgs e)
        {
            if (!VerificationOK()) return;

            //-- Exportation -----------------------------------

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "XML files (*.XML)|*.XML";
                // Cancelling the dialog ends the export silently.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                string sFichier = saveFileDialog1.FileName;

                DataMetierBadminton_Resultat_XML dta = new DataMetierBadminton_Resultat_XML();

                // Fixed version number written into the document.
                dta.XML_VERSION = 2;

                //-- TOURNAMENT ---------
                DateTime dtMin = DateTime.Now;
                // The tournament date is the earliest hall start date that is before now; with no
                // halls, or only future ones, it stays at the current time.
                foreach(Salle sal in Globale.TournoisEnCours.Salles_Tournoi)
                    if(dtMin>sal.Date_Debut) dtMin= sal.Date_Debut;

                dta.TOURNAMENT.DATE = dtMin;
                dta.TOURNAMENT.NAME = Globale.TournoisEnCours.Libelle;
                // Nature and level are fixed values, not read from the tournament.
                dta.TOURNAMENT.NATURE = "INDIV";
                dta.TOURNAMENT.LEVEL = "NAT";

                //-- CLUBS --------------
                foreach(Club c in Globale.TournoisEnCours.Clubs_Tournoi)
                {
                    DataMetierBadminton_Resultat_XML_CLUB objCl = new DataMetierBadminton_Resultat_XML_CLUB();
                    objCl.IDCLUB = c.Id_Club;
                    objCl.ACRONYM = c.Sigle;
                    // The department is left-padded to three characters: 5 becomes "005", 75
                    // becomes "075", and 974 stays as is.
                    objCl.DEPARTMENT = c.Departement.ToString().PadLeft(3, '0');

                    // Players are nested under their club by Id_Club. A player whose club is not
                    // in Clubs_Tournoi appears under no club.
                    foreach (Joueur j in Globale.TournoisEnCours.Joueurs_Tournoi)
                    {
                        if (j.Id_Club != c.Id_Club) continue;

                        DataMetierBadminton_Resultat_XML_CLUB_PERSON objJ = new DataMetierBadminton_Resultat_XML_CLUB_PERSON();
                        objJ.IDPERS = j.Id_Joueur;
                        objJ.NUM_LICENSE = j.Num_Licence;
                        // The licence-check flag is always written as 1.
                        objJ.CHECK_LICENSE = 1;
                        objJ.LASTNAME = j.Nom;
                        objJ.FIRSTNAME = j.Prenom;
                        // Men are written as 0 and women as 1.
                        objJ.SEX = j.Sexe_Homme ? 0 : 1;
                        objJ.CATEGORY = j.Categorie;
                        objJ.CLASS_SINGLE = new DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS("CLASS_SINGLE");
                        objJ.CLASS_SINGLE.LEVEL = j.Class_Simple;
                        objJ.CLASS_SINGLE.CPPH = j.Cpp_Simple;
                        objJ.CLASS_DOUBLE = new DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS("CLASS_DOUBLE");
                        objJ.CLASS_DOUBLE.LEVEL = j.Class_Double;
                        objJ.CLASS_DOUBLE.CPPH = j.Cpp_Double;
                        objJ.CLASS_MIXED = new DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS("CLASS_MIXED");
                        objJ.CLASS_MIXED.LEVEL = j.Class_Mixte;
                        objJ.CLASS_MIXED.CPPH =j.Cpp_Mixte;

                        objCl.PERSONS.Add(objJ);

                    }

                    dta.CLUBS.Add(objCl);
                }




                //-- EVENTS ---------------
                foreach (Match m in Globale.TournoisEnCours.Matchs)
                {
                    // Matches of a draw that no longer exists are skipped, like unfinished ones on
                    // the next line.
                    if (!Globale.TournoisEnCours.Tableaux.Any(t => t.Id_Tableau == m.Id_Tableau)) continue;
                    if (m.Etat != Match.Etat_Match.Termine) continue;

                    Tableau tab = Globale.TournoisEnCours.Tableaux.Find(t => t.Id_Tableau == m.Id_Tableau);
                    if (tab == null)
                    {
                        MessageBox.Show("Erreur de récupération du tableau "+m.Id_Tableau, "Erreur Export");
                        return;
                    }

                    // One event per draw, created at the first finished match of that draw and
                    // reused after that.
                    DataMetierBadminton_Resultat_XML_EVENT ev =
                        dta.EVENTS.FirstOrDefault<DataMetierBadminton_Resultat_XML_EVENT>(p => p.IDEVENT == m.Id_Tableau);
                    if (ev == null)
                    {
                        ev = new DataMetierBadminton_Resultat_XML_EVENT();
                        ev.IDEVENT = tab.Id_Tableau;
                        ev.NAME = tab.ToString();
                        ev.DISC_EVENT = tab.Type;
                        ev.LEVEL = tab.Categorie;
                        ev.CATEGORY = tab.Categorie;
                        dta.EVENTS.Add(ev);
                    }

                    // Round id = (round - 1) × highest draw id + draw id. For example, with draw
                    // ids up to 5, round 3 of draw 2 gives 2×5 + 2 = 12, so each draw and round
                    // has its own id. Rounds are looked up only within their own event.
                    int IdTourJeu = Globale.TournoisEnCours.Tableaux.Max(t => t.Id_Tableau)*(m.Tour_Jeu-1)+m.Id_Tableau;

                    // Rounds are created on demand within the event, in the order their matches
                    // are met.
                    DataMetierBadminton_Resultat_XML_EVENT_ROUND rd =
                        ev.ROUNDS.FirstOrDefault<DataMetierBadminton_Resultat_XML_EVENT_ROUND>(p => p.IDROUND == IdTourJeu);
                    if (rd == null)
                    {
                        rd = new DataMetierBadminton_Resultat_XML_EVENT_ROUND();
                        rd.IDROUND = IdTourJeu;
                        // Each round is written with an empty parent-round link and the fixed type
                        // "group".
                        rd.IDROUND_SON = "";
                        rd.NAME = "Tour " + m.Tour_Jeu;
                        rd.POSITION = m.Tour_Jeu.ToString();
                        rd.TYPE = "group";
                        ev.ROUNDS.Add(rd);
                    }

                    DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH mx = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH();
                    mx.IDMATCH = m.Id_Match;
                    // Order and duration are fixed; "PT0M" is an ISO 8601 duration of zero
                    // minutes.
                    mx.ORDER = 1;
                    mx.DATETIME = m.GetDatePrevue();
                    mx.DURATION = "PT0M";
                    mx.DISCIPLINE = tab.Type;
                    rd.MATCHS.Add(mx);

                    string resultat = string.Empty;
                    // The winner is computed with the tournament's number of winning sets. The value
                    // returned is 1 or 2 for the winning side.
                    int eqGagne = m.EquipeGagnante(Globale.TournoisEnCours.Nb_Sets_Gagnants, ref resultat);

                    DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR pr1 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR();
                    // RETIRED follows the walkover flag, and WITHDRAWN is set for a side that lost
                    // a match marked as abandoned. For example, an abandoned match won by side 2
                    // gives WITHDRAWN 1 here and 0 for side 2.
                    pr1.RETIRED = m.Eq1_WO ? 1 : 0;
                    pr1.WINNER = eqGagne == 1 ? 1 : 0;
                    pr1.WITHDRAWN = (m.isAbandon()==true && eqGagne !=1 ) ?1 : 0;
                    pr1.WITHDRAWN_REASON = "involuntary";
                    Equipe eq1 = null;
                    // A team id of 0 or below leaves the side with no players.
                    if (m.Id_Equipe1 > 0)
                    {
                        foreach (Equipe sEquipe in Globale.TournoisEnCours.Equipes_Tournoi)
                        {
                            if (sEquipe.Id_Equipe == m.Id_Equipe1)
                            {
                                eq1 = sEquipe;
                                break;
                            }
                        }
                    }
                    if (eq1 != null)
                    {
                        Joueur j = null;
                        // Each player is added only if found by id, so a singles team, or one with
                        // a missing player, gives one PLAYER entry or none.
                        if (eq1.Id_Joueur1 > 0)
                        {
                            foreach (Joueur joueur in Globale.TournoisEnCours.Joueurs_Tournoi)
                            {
                                if (joueur.Id_Joueur == eq1.Id_Joueur1)
                                {
                                    j = joueur;
                                    break;
                                }
                            }
                        }
                        if (j != null)
                        {
                            DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER pp1 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER();
                            pp1.IDCLUB = j.Id_Club;
                            pp1.IDPERS = eq1.Id_Joueur1;
                            pr1.PLAYERS.Add(pp1);
                        }
                        Joueur j2 = null;
                        if (eq1.Id_Joueur2 > 0)
                        {
                            foreach (Joueur joueur in Globale.TournoisEnCours.Joueurs_Tournoi)
                            {
                                if (joueur.Id_Joueur == eq1.Id_Joueur2)
                                {
                                    j2 = joueur;
                                    break;
                                }
                            }
                        }
                        if (j2 != null)
                        {
                            DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER pp2 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER();
                            pp2.IDCLUB = j2.Id_Club;
                            pp2.IDPERS = eq1.Id_Joueur2;
                            pr1.PLAYERS.Add(pp2);
                        }
                    }
                    // Side 1 is always added first, so PAIRS[0] is side 1 and PAIRS[1] is side 2.
                    mx.PAIRS.Add(pr1);

                    DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING sc1 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING();
                    // Every set of the match is written; null sets are skipped.
                    for (int i = 0; i < m.Sets_Match.Count; i++)
                        if (m.Sets_Match[i] != null)
                            sc1.SETS.Add(m.Sets_Match[i].Eq1_Points);
                    pr1.SCORING = sc1;

                    // Side 2 mirrors side 1 using Eq2_WO, a winner value of 2, and the second
                    // team's players.
                    DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR pr2 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR();
                    pr2.RETIRED = m.Eq2_WO ? 1 : 0;
                    pr2.WINNER = eqGagne == 2 ? 1 : 0;
                    pr2.WITHDRAWN = (m.isAbandon()==true && eqGagne != 2) ? 1 : 0;
                    pr2.WITHDRAWN_REASON = "involuntary";
                    Equipe eq2 = null;
                    if (m.Id_Equipe2 > 0)
                    {
                        foreach (Equipe sEquipe in Globale.TournoisEnCours.Equipes_Tournoi)
                        {
                            if (sEquipe.Id_Equipe == m.Id_Equipe2)
                            {
                                eq2 = sEquipe;
                                break;
                            }
                        }
                    }
                    if (eq2 != null)
                    {
                        Joueur j3 = null;
                        if (eq2.Id_Joueur1 > 0)
                        {
                            foreach (Joueur joueur in Globale.TournoisEnCours.Joueurs_Tournoi)
                            {
                                if (joueur.Id_Joueur == eq2.Id_Joueur1)
                                {
                                    j3 = joueur;
                                    break;
                                }
                            }
                        }
                        if (j3 != null)
                        {
                            DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER pp4 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER();
                            pp4.IDCLUB = j3.Id_Club;
                            pp4.IDPERS = eq2.Id_Joueur1;
                            pr2.PLAYERS.Add(pp4);
                        }
                        Joueur j4 = null;
                        if (eq2.Id_Joueur2 > 0)
                        {
                            foreach (Joueur joueur in Globale.TournoisEnCours.Joueurs_Tournoi)
                            {
                                if (joueur.Id_Joueur == eq2.Id_Joueur2)
                                {
                                    j4 = joueur;
                                    break;
                                }
                            }
                        }
                        if (j4 != null)
                        {
                            DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER pp5 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER();
                            pp5.IDCLUB = j4.Id_Club;
                            pp5.IDPERS = eq2.Id_Joueur2;
                            pr2.PLAYERS.Add(pp5);
                        }
                    }
                    mx.PAIRS.Add(pr2);

                    DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING sc2 = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING();
                    // Null sets are skipped here exactly as for side 1, so position i in both SETS
                    // lists refers to the same set.
                    for (int i = 0; i < m.Sets_Match.Count; i++)
                        if (m.Sets_Match[i] != null)
                            sc2.SETS.Add(m.Sets_Match[i].Eq2_Points);
                    pr2.SCORING = sc2;
                    
                    // Counts the matches written for this event.
                    ev.NB_MATCHS++;
                }


                //-- Exportation -----------------------------------
                // Any existing file is deleted first so that the new XML replaces it entirely.
                if (File.Exists(sFichier)) File.Delete(sFichier);
                // The XML text from Get_XML is written to the chosen path.
                Globale.WriteCreateFile(sFichier, dta.Get_XML());
                Globale.Alerte("Exportation terminée.");
            }
            catch (Exception ex)
            {
                Globale.Alerte(ex.Message);
            }
        }
    }
}
