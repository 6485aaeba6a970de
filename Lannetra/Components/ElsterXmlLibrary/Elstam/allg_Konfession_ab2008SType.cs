namespace Lannetra.Components.ElsterXmlLibrary.Elstam {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public enum allg_Konfession_ab2008SType {
        ak,
        ev,
        fa,
        fb,
        fg,
        fm,
        fr,
        fs,
        ib,
        ih,
        il,
        @is,
        iw,
        jd,
        jh,
        lt,
        na,
        rf,
        rk,
        [XmlEnumAttribute("--")]
        Item,
    }
}
