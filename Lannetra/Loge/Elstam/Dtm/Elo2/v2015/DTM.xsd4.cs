namespace Lannetra.Loge.Elstam.Dtm.Elo2.v2015 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elo2/datenuebermittler/aenderungsliste/2015")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum KonfessionSimple {
        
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
        
        [System.Xml.Serialization.XmlEnumAttribute("--")]
        Item,
    }
}
