namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the AACompanyCode group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_AACompanyCode : StringGroupBase
    {
        private string _aAAustralia;
        private string _aAChina;
        private string _aAHongKong;
        private string _aAIndia;
        private string _aAJapan;
        private string _aAKeso;
        private string _aANewZealand;
        private string _aASingapore;
        private string _arrow;
        private string _belderia;
        private string _belderiaUK;
        private string _belderiaUS;
        private string _corbinRusswin;
        private string _fAB;
        private string _ikon;
        private string _laperche;
        private string _medeco;
        private string _medeco_Canada;
        private string _mul_T_Lock;
        private string _rENVETEC_Balt;
        private string _rENVETEC_UK;
        private string _rENVETEC_US;
        private string _renvetec;
        private string _ruko;
        private string _sargent;
        private string _solid;
        private string _tesa;
        private string _trioVing;
        private string _vachette;

        public StringGroup_AACompanyCode()
        {
            GetDefaultValues(typeof(StringGroup_AACompanyCode));
        }

        [DefaultValue("AA australia")]
        public string AAAustralia
        {
            get { return _aAAustralia; }
            set { _aAAustralia = value; Changed("AAAustralia"); }
        }

        [DefaultValue("AA china")]
        public string AAChina
        {
            get { return _aAChina; }
            set { _aAChina = value; Changed("AAChina"); }
        }

        [DefaultValue("AA hong kong")]
        public string AAHongKong
        {
            get { return _aAHongKong; }
            set { _aAHongKong = value; Changed("AAHongKong"); }
        }

        [DefaultValue("AA india")]
        public string AAIndia
        {
            get { return _aAIndia; }
            set { _aAIndia = value; Changed("AAIndia"); }
        }

        [DefaultValue("AA japan")]
        public string AAJapan
        {
            get { return _aAJapan; }
            set { _aAJapan = value; Changed("AAJapan"); }
        }

        [DefaultValue("AA keso")]
        public string AAKeso
        {
            get { return _aAKeso; }
            set { _aAKeso = value; Changed("AAKeso"); }
        }

        [DefaultValue("AA new zealand")]
        public string AANewZealand
        {
            get { return _aANewZealand; }
            set { _aANewZealand = value; Changed("AANewZealand"); }
        }

        [DefaultValue("AA singapore")]
        public string AASingapore
        {
            get { return _aASingapore; }
            set { _aASingapore = value; Changed("AASingapore"); }
        }

        [DefaultValue("Arrow")]
        public string Arrow
        {
            get { return _arrow; }
            set { _arrow = value; Changed("Arrow"); }
        }

        [DefaultValue("Belderia")]
        public string Belderia
        {
            get { return _belderia; }
            set { _belderia = value; Changed("Belderia"); }
        }

        [DefaultValue("Belderia UK")]
        public string BelderiaUK
        {
            get { return _belderiaUK; }
            set { _belderiaUK = value; Changed("BelderiaUK"); }
        }

        [DefaultValue("Belderia US")]
        public string BelderiaUS
        {
            get { return _belderiaUS; }
            set { _belderiaUS = value; Changed("BelderiaUS"); }
        }

        [DefaultValue("Corbin russwin")]
        public string CorbinRusswin
        {
            get { return _corbinRusswin; }
            set { _corbinRusswin = value; Changed("CorbinRusswin"); }
        }

        [DefaultValue("FAB")]
        public string FAB
        {
            get { return _fAB; }
            set { _fAB = value; Changed("FAB"); }
        }

        [DefaultValue("Ikon")]
        public string Ikon
        {
            get { return _ikon; }
            set { _ikon = value; Changed("Ikon"); }
        }

        [DefaultValue("Laperche")]
        public string Laperche
        {
            get { return _laperche; }
            set { _laperche = value; Changed("Laperche"); }
        }

        [DefaultValue("Medeco")]
        public string Medeco
        {
            get { return _medeco; }
            set { _medeco = value; Changed("Medeco"); }
        }

        [DefaultValue("Medeco canada")]
        public string Medeco_Canada
        {
            get { return _medeco_Canada; }
            set { _medeco_Canada = value; Changed("Medeco_Canada"); }
        }

        [DefaultValue("Mul t lock")]
        public string Mul_T_Lock
        {
            get { return _mul_T_Lock; }
            set { _mul_T_Lock = value; Changed("Mul_T_Lock"); }
        }

        [DefaultValue("RENVETEC balt")]
        public string RENVETEC_Balt
        {
            get { return _rENVETEC_Balt; }
            set { _rENVETEC_Balt = value; Changed("RENVETEC_Balt"); }
        }

        [DefaultValue("RENVETEC UK")]
        public string RENVETEC_UK
        {
            get { return _rENVETEC_UK; }
            set { _rENVETEC_UK = value; Changed("RENVETEC_UK"); }
        }

        [DefaultValue("RENVETEC US")]
        public string RENVETEC_US
        {
            get { return _rENVETEC_US; }
            set { _rENVETEC_US = value; Changed("RENVETEC_US"); }
        }

        [DefaultValue("Renvetec")]
        public string Renvetec
        {
            get { return _renvetec; }
            set { _renvetec = value; Changed("Renvetec"); }
        }

        [DefaultValue("Ruko")]
        public string Ruko
        {
            get { return _ruko; }
            set { _ruko = value; Changed("Ruko"); }
        }

        [DefaultValue("Sargent")]
        public string Sargent
        {
            get { return _sargent; }
            set { _sargent = value; Changed("Sargent"); }
        }

        [DefaultValue("Solid")]
        public string Solid
        {
            get { return _solid; }
            set { _solid = value; Changed("Solid"); }
        }

        [DefaultValue("Tesa")]
        public string Tesa
        {
            get { return _tesa; }
            set { _tesa = value; Changed("Tesa"); }
        }

        [DefaultValue("Trio ving")]
        public string TrioVing
        {
            get { return _trioVing; }
            set { _trioVing = value; Changed("TrioVing"); }
        }

        [DefaultValue("Vachette")]
        public string Vachette
        {
            get { return _vachette; }
            set { _vachette = value; Changed("Vachette"); }
        }
    }
}
