#pragma warning disable 1591

using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
public partial class Result {
    
    private Dotaz dotazField;
    
    private Chyba chybaField;
    
    private SubjektInfo[] odpovedField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Dotaz Dotaz {
        get {
            return this.dotazField;
        }
        set {
            this.dotazField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Chyba Chyba {
        get {
            return this.chybaField;
        }
        set {
            this.chybaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    [System.Xml.Serialization.XmlArrayItemAttribute("Subjekt")]
    public SubjektInfo[] Odpoved {
        get {
            return this.odpovedField;
        }
        set {
            this.odpovedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class Dotaz {
    
    private string rekapitulaceField;
    
    public string Rekapitulace {
        get {
            return this.rekapitulaceField;
        }
        set {
            this.rekapitulaceField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class Chyba {
    
    private string popisField;
    
    public string Popis {
        get {
            return this.popisField;
        }
        set {
            this.popisField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class SubjektInfo {
    
    private string iCField;
    
    private string zUJField;
    
    private string nazevField;
    
    private string uliceField;
    
    private string obecField;
    
    private string pSCField;
    
    private string formaField;
    
    private string oKEC6AField;
    
    private System.Nullable<System.DateTime> datumVznikuField;
    
    private System.Nullable<System.DateTime> datumZanikuField;
    
    private System.Nullable<int> sPECENOField;
    
    private System.Nullable<int> pocetProvozovenField;
    
    private System.Nullable<int> pocetZarizeniField;
    
    private ProvozovnaInfo[] provozovnaField;
    
    private ZarizeniInfo[] zarizeniField;
    
    public string IC {
        get {
            return this.iCField;
        }
        set {
            this.iCField = value;
        }
    }
    
    public string ZUJ {
        get {
            return this.zUJField;
        }
        set {
            this.zUJField = value;
        }
    }
    
    public string Nazev {
        get {
            return this.nazevField;
        }
        set {
            this.nazevField = value;
        }
    }
    
    public string Ulice {
        get {
            return this.uliceField;
        }
        set {
            this.uliceField = value;
        }
    }
    
    public string Obec {
        get {
            return this.obecField;
        }
        set {
            this.obecField = value;
        }
    }
    
    public string PSC {
        get {
            return this.pSCField;
        }
        set {
            this.pSCField = value;
        }
    }
    
    public string Forma {
        get {
            return this.formaField;
        }
        set {
            this.formaField = value;
        }
    }
    
    public string OKEC6A {
        get {
            return this.oKEC6AField;
        }
        set {
            this.oKEC6AField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> DatumVzniku {
        get {
            return this.datumVznikuField;
        }
        set {
            this.datumVznikuField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> DatumZaniku {
        get {
            return this.datumZanikuField;
        }
        set {
            this.datumZanikuField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> SPECENO {
        get {
            return this.sPECENOField;
        }
        set {
            this.sPECENOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> PocetProvozoven {
        get {
            return this.pocetProvozovenField;
        }
        set {
            this.pocetProvozovenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> PocetZarizeni {
        get {
            return this.pocetZarizeniField;
        }
        set {
            this.pocetZarizeniField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Provozovna", IsNullable=true)]
    public ProvozovnaInfo[] Provozovna {
        get {
            return this.provozovnaField;
        }
        set {
            this.provozovnaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Zarizeni", IsNullable=true)]
    public ZarizeniInfo[] Zarizeni {
        get {
            return this.zarizeniField;
        }
        set {
            this.zarizeniField = value;
        }
    }
    
    public bool ShouldSerializePocetProvozoven() {
      return PocetProvozoven.HasValue;
    }
    
    public bool ShouldSerializePocetZarizeni() {
      return PocetZarizeni.HasValue;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class HistorieProvozuInfo {
    
    private string iCField;
    
    private string nazevField;
    
    private string stavField;
    
    private System.Nullable<System.DateTime> datumOdField;
    
    private System.Nullable<System.DateTime> datumDoField;
    
    public string IC {
        get {
            return this.iCField;
        }
        set {
            this.iCField = value;
        }
    }
    
    public string Nazev {
        get {
            return this.nazevField;
        }
        set {
            this.nazevField = value;
        }
    }
    
    public string Stav {
        get {
            return this.stavField;
        }
        set {
            this.stavField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> DatumOd {
        get {
            return this.datumOdField;
        }
        set {
            this.datumOdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> DatumDo {
        get {
            return this.datumDoField;
        }
        set {
            this.datumDoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class RozsahInfo {
    
    private string kodField;
    
    private string nazevField;
    
    private string procesField;
    
    private string oblastField;
    
    private System.Nullable<System.DateTime> platnostOdField;
    
    private System.Nullable<System.DateTime> platnostDoField;
    
    public string Kod {
        get {
            return this.kodField;
        }
        set {
            this.kodField = value;
        }
    }
    
    public string Nazev {
        get {
            return this.nazevField;
        }
        set {
            this.nazevField = value;
        }
    }
    
    public string Proces {
        get {
            return this.procesField;
        }
        set {
            this.procesField = value;
        }
    }
    
    public string Oblast {
        get {
            return this.oblastField;
        }
        set {
            this.oblastField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostOd {
        get {
            return this.platnostOdField;
        }
        set {
            this.platnostOdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostDo {
        get {
            return this.platnostDoField;
        }
        set {
            this.platnostDoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OdpadInfo {
    
    private string kodField;
    
    private string nazevField;
    
    private string kategorieField;
    
    private System.Nullable<System.DateTime> platnostOdField;
    
    private System.Nullable<System.DateTime> platnostDoField;
    
    public string Kod {
        get {
            return this.kodField;
        }
        set {
            this.kodField = value;
        }
    }
    
    public string Nazev {
        get {
            return this.nazevField;
        }
        set {
            this.nazevField = value;
        }
    }
    
    public string Kategorie {
        get {
            return this.kategorieField;
        }
        set {
            this.kategorieField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostOd {
        get {
            return this.platnostOdField;
        }
        set {
            this.platnostOdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostDo {
        get {
            return this.platnostDoField;
        }
        set {
            this.platnostDoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ProvozovatelInfo {
    
    private string iCField;
    
    private string zUJField;
    
    private string nazevField;
    
    private string uliceField;
    
    private string obecField;
    
    private string pSCField;
    
    private System.Nullable<System.DateTime> platnostOdField;
    
    private System.Nullable<System.DateTime> platnostDoField;
    
    private string krajKodField;
    
    private string krajNazevField;
    
    private OdpadInfo[] povoleneOdpadyField;
    
    private RozsahInfo[] rozsahField;
    
    public string IC {
        get {
            return this.iCField;
        }
        set {
            this.iCField = value;
        }
    }
    
    public string ZUJ {
        get {
            return this.zUJField;
        }
        set {
            this.zUJField = value;
        }
    }
    
    public string Nazev {
        get {
            return this.nazevField;
        }
        set {
            this.nazevField = value;
        }
    }
    
    public string Ulice {
        get {
            return this.uliceField;
        }
        set {
            this.uliceField = value;
        }
    }
    
    public string Obec {
        get {
            return this.obecField;
        }
        set {
            this.obecField = value;
        }
    }
    
    public string PSC {
        get {
            return this.pSCField;
        }
        set {
            this.pSCField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostOd {
        get {
            return this.platnostOdField;
        }
        set {
            this.platnostOdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostDo {
        get {
            return this.platnostDoField;
        }
        set {
            this.platnostDoField = value;
        }
    }
    
    public string KrajKod {
        get {
            return this.krajKodField;
        }
        set {
            this.krajKodField = value;
        }
    }
    
    public string KrajNazev {
        get {
            return this.krajNazevField;
        }
        set {
            this.krajNazevField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PovoleneOdpady", IsNullable=true)]
    public OdpadInfo[] PovoleneOdpady {
        get {
            return this.povoleneOdpadyField;
        }
        set {
            this.povoleneOdpadyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Rozsah", IsNullable=true)]
    public RozsahInfo[] Rozsah {
        get {
            return this.rozsahField;
        }
        set {
            this.rozsahField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ZarizeniInfo {
    
    private string identField;
    
    private string uliceField;
    
    private string obecField;
    
    private string pSCField;
    
    private string mobilniField;
    
    private string zUJField;
    
    private string mobilniTypField;
    
    private string souhlasField;
    
    private string iPPCField;
    
    private string iPPCCisloField;
    
    private System.Nullable<decimal> gPSSirkaField;
    
    private System.Nullable<decimal> gPSDelkaField;
    
    private ProvozovatelInfo[] provozovatelField;
    
    private HistorieProvozuInfo[] historieProvozuField;
    
    public string Ident {
        get {
            return this.identField;
        }
        set {
            this.identField = value;
        }
    }
    
    public string Ulice {
        get {
            return this.uliceField;
        }
        set {
            this.uliceField = value;
        }
    }
    
    public string Obec {
        get {
            return this.obecField;
        }
        set {
            this.obecField = value;
        }
    }
    
    public string PSC {
        get {
            return this.pSCField;
        }
        set {
            this.pSCField = value;
        }
    }
    
    public string Mobilni {
        get {
            return this.mobilniField;
        }
        set {
            this.mobilniField = value;
        }
    }
    
    public string ZUJ {
        get {
            return this.zUJField;
        }
        set {
            this.zUJField = value;
        }
    }
    
    public string MobilniTyp {
        get {
            return this.mobilniTypField;
        }
        set {
            this.mobilniTypField = value;
        }
    }
    
    public string Souhlas {
        get {
            return this.souhlasField;
        }
        set {
            this.souhlasField = value;
        }
    }
    
    public string IPPC {
        get {
            return this.iPPCField;
        }
        set {
            this.iPPCField = value;
        }
    }
    
    public string IPPCCislo {
        get {
            return this.iPPCCisloField;
        }
        set {
            this.iPPCCisloField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> GPSSirka {
        get {
            return this.gPSSirkaField;
        }
        set {
            this.gPSSirkaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> GPSDelka {
        get {
            return this.gPSDelkaField;
        }
        set {
            this.gPSDelkaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Provozovatel", IsNullable=true)]
    public ProvozovatelInfo[] Provozovatel {
        get {
            return this.provozovatelField;
        }
        set {
            this.provozovatelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HistorieProvozu", IsNullable=true)]
    public HistorieProvozuInfo[] HistorieProvozu {
        get {
            return this.historieProvozuField;
        }
        set {
            this.historieProvozuField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class CinnostInfo {
    
    private string nazevField;
    
    private System.Nullable<System.DateTime> platnostOdField;
    
    private System.Nullable<System.DateTime> platnostDoField;
    
    public string Nazev {
        get {
            return this.nazevField;
        }
        set {
            this.nazevField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostOd {
        get {
            return this.platnostOdField;
        }
        set {
            this.platnostOdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> PlatnostDo {
        get {
            return this.platnostDoField;
        }
        set {
            this.platnostDoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ProvozovnaInfo {
    
    private string iCField;
    
    private string iCPField;
    
    private string uliceField;
    
    private string obecField;
    
    private string pSCField;
    
    private string zUJField;
    
    private CinnostInfo[] cinnostField;
    
    public string IC {
        get {
            return this.iCField;
        }
        set {
            this.iCField = value;
        }
    }
    
    public string ICP {
        get {
            return this.iCPField;
        }
        set {
            this.iCPField = value;
        }
    }
    
    public string Ulice {
        get {
            return this.uliceField;
        }
        set {
            this.uliceField = value;
        }
    }
    
    public string Obec {
        get {
            return this.obecField;
        }
        set {
            this.obecField = value;
        }
    }
    
    public string PSC {
        get {
            return this.pSCField;
        }
        set {
            this.pSCField = value;
        }
    }
    
    public string ZUJ {
        get {
            return this.zUJField;
        }
        set {
            this.zUJField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Cinnost", IsNullable=true)]
    public CinnostInfo[] Cinnost {
        get {
            return this.cinnostField;
        }
        set {
            this.cinnostField = value;
        }
    }
}

#pragma warning restore 1591
