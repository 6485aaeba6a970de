// Stand-in for Swashbuckle 5 (Swashbuckle.Core, not served): the Swagger 2.0 operation model that
// operation filters change, and the attribute that names an operation.
using System;
using System.Collections.Generic;
using System.Web.Http.Description;

namespace Swashbuckle.Swagger
{
    public class Operation
    {
        public IList<string> tags;
        public string summary;
        public string description;
        public string operationId;
        public IList<Parameter> parameters;
        public IDictionary<string, Response> responses;
        public IList<IDictionary<string, IEnumerable<string>>> security;
    }

    public class Parameter
    {
        public string name;
        public string @in;
        public bool? required;
        public string type;
    }

    public class Response
    {
        public string description;
    }

    /// <summary>
    /// Schemas of the document; this stand-in describes parameter types by name only.
    /// </summary>
    public class SchemaRegistry
    {
    }

    public interface IOperationFilter
    {
        void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
    }
}

namespace Swashbuckle.Swagger.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public class SwaggerOperationAttribute : Attribute
    {
        public SwaggerOperationAttribute(string operationId = null)
        {
            OperationId = operationId;
        }

        public string OperationId { get; set; }
    }
}
