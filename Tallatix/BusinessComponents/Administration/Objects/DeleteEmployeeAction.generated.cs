using System;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Action zum Entfernen eines Mitarbeiters.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1200:UsingDirectivesMustBePlacedWithinNamespace", Justification="File can not be modified.")]
	public sealed class DeleteEmployeeAction : IAction
	{
		/// <summary>
		/// Private, because the action is only ever called through the static ByEmployeeId method.
		/// </summary>
		private DeleteEmployeeAction()
		{
		}

		/// <summary>
		/// Ruft die in diesem "DeleteEmployeeAction"-Objekt definierte Aktion "ByEmployeeId" auf.<br/>
		/// </summary>
		public static int ByEmployeeId(int employeeId)
		{
			var parameters = new SqlParameterCollection();
			// The parameter name here is "employeeId" in lower camel case, unlike the "UserId" of
			// the query; it has to match the name the command expects.
			parameters.Add(new SqlParameter(Parameters.EmployeeId, employeeId));
			var accessor = new ActionAccessor<DeleteEmployeeAction>();
			// Returns the int produced by accessor.Execute for the "ByEmployeeId" command; what
			// that number means is decided by ActionAccessor.
			return accessor.Execute(Commands.ByEmployeeId, parameters);
		}

		/// <summary>
		/// Sammlung von Informationen über die SQL-Parameter, die in diesem "DeleteEmployeeAction"-Objekt verwendet werden kann.
		/// </summary>
		public sealed class Parameters
		{
			private Parameters()
			{
			}
			
            private static IParameterInfo _employeeId =
                new ParameterInfo("employeeId");
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für den Parameter "EmployeeId" generierte Informationen enthält
			/// </summary>
			public static IParameterInfo EmployeeId
			{
				get
				{
					return _employeeId;
				}
			}
		}

		/// <summary>
		/// Sammlung von Informationen über die SQL-Befehle, die in der "DeleteEmployeeAction"-Objekt definiert ist.
		/// </summary>
		public sealed class Commands
		{
			private Commands()
			{
			}
			
            private static ICommandInfo _byEmployeeId =
                new CommandInfo("ByEmployeeId");
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für den Befehl "ByEmployeeId" generierte Informationen enthält
			/// </summary>
			public static ICommandInfo ByEmployeeId
			{
				get
				{
					return _byEmployeeId;
				}
			}
		}

		/// <summary>
		/// Sammlung von Informationen über die "DeleteEmployeeAction"-Objekt verwendeten gespeicherten Prozeduren.
		/// </summary>
		public sealed class StoredProcedures
		{
			private StoredProcedures()
			{
			}
		}
	}
}
