// Stand-in for the bank's REST back end and identity server, which can't be had here: JSON in and
// out with the settings the app's RequestService reads answers with.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using BelneTo.Rest.Client.Helpers;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace BankServer
{
    public static class Json
    {
        /// <summary>
        /// As RequestService.HandleContent: defaults ignored, and one polymorphic converter for every
        /// contract type that declares a discriminator, so a "kind" picks the derived contract.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore };

        static Json()
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
            foreach (Type type in typeof(Party).Assembly.GetTypes().Where(t => t.IsClass && !t.IsGenericTypeDefinition))
            {
                PropertyInfo discriminator = type.GetProperties(flags).FirstOrDefault(p => p.IsDefined(typeof(DiscriminatorAttribute), false));
                if (discriminator != null)
                {
                    string name = discriminator.GetCustomAttribute<DataMemberAttribute>()?.Name ?? "kind";
                    Settings.Converters.Add((JsonConverter)Activator.CreateInstance(typeof(PolymorphicDeserializeJsonConverter<>).MakeGenericType(type), name));
                }
            }
        }

        /// <summary>
        /// A business problem, whose title the app shows (416 unless another status is given).
        /// </summary>
        public static IResult Problem(string type, string title, string details = null, int status = StatusCodes.Status416RangeNotSatisfiable)
        {
            return Write(new BelneTo.Rest.Common.Problems.BusinessProblem { Type = type, Title = title, Details = details }, status);
        }

        /// <summary>
        /// A validation problem (400), one error for each message.
        /// </summary>
        public static IResult Invalid(params string[] messages)
        {
            return Write(new BelneTo.Rest.Common.Problems.ValidationProblem { Errors = messages.Select(m => new BelneTo.Rest.Common.Problems.ValidationError { Message = m }).ToList() }, StatusCodes.Status400BadRequest);
        }

        public static IResult Write(object value, int status = StatusCodes.Status200OK)
        {
            return Results.Content(JsonConvert.SerializeObject(value, Settings), "application/json", Encoding.UTF8, status);
        }

        public static T Read<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }

        public static async Task<T> ReadAsync<T>(HttpRequest request)
        {
            using (var reader = new StreamReader(request.Body))
                return Read<T>(await reader.ReadToEndAsync());
        }

        /// <summary>
        /// A copy to trim for one answer, so that the state itself stays whole.
        /// </summary>
        public static T Clone<T>(T value)
        {
            return Read<T>(JsonConvert.SerializeObject(value, Settings));
        }
    }
}
