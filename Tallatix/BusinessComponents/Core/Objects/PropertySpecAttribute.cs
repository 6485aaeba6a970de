using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary>
	/// Attribute which assigns a <see cref="PropertySpec"/> to a property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public sealed class PropertySpecAttribute : Attribute
	{

		/// <summary>
		/// Several of these may sit on one property because AllowMultiple is true; each holds one
		/// spec, fixed by the constructor.
		/// </summary>
		private PropertySpec _spec;


		#region Konstruktion


		/// <summary>
		/// Constructs a new instance of <see cref="PropertySpecAttribute"/>.
		/// </summary>
		public PropertySpecAttribute(PropertySpec spec)
		{

			_spec = spec;
		}


		#endregion  //Konstruktion

		#region Public Properties


		/// <summary>
		/// Gets the specification of the property.
		/// </summary>
		public PropertySpec Spec
		{
			get { return _spec; }
		}

		#endregion  //Public Properties


	}
}
