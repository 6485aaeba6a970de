using System.CodeDom.Compiler;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.GalraliaFacadeService
{
	/// <remarks/>
	[GeneratedCodeAttribute( "System.Xml", "4.0.30319.1" )]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://web.ecrm.atlantik.haufetallatix.com/" )]
	public enum galraliaLevel
	{
		/// <remarks/>
		BASIC,

		/// <remarks/>
		PREMIUM,
	}

	/// <remarks/>
	[GeneratedCodeAttribute( "System.Web.Services", "4.0.30319.1" )]
	public delegate void getAccountInfoCompletedEventHandler( object sender, getAccountInfoCompletedEventArgs e );

	/// <remarks/>
	[GeneratedCodeAttribute( "System.Web.Services", "4.0.30319.1" )]
	public delegate void verifyAccountByEmailCompletedEventHandler( object sender, verifyAccountByEmailCompletedEventArgs e );

	/// <remarks/>
	[GeneratedCodeAttribute( "System.Web.Services", "4.0.30319.1" )]
	public delegate void verifyAccountActiveCompletedEventHandler( object sender, verifyAccountActiveCompletedEventArgs e );
}
