using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Converts between the app's transfer objects and the API client models, copying public
    /// properties by name and then applying value mappings such as Urgent true to Urgency "RTGS".
    /// </summary>
    public class ConvertTransferObjectToApiClientModelService : IConvertTransferObjectToApiClientModelService
    {
        /// <summary>
        /// Used only to log exceptions that the conversion methods swallow.
        /// </summary>
        protected readonly IDebugService debug;

        protected Dictionary<string, MappingValue> MappingValues { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="debug">Injected debug service.</param>
        public ConvertTransferObjectToApiClientModelService(IDebugService debug)
        {
            this.debug = debug;
            // Calling a virtual method from the constructor means an override runs before the
            // derived class's own constructor body and field initializers.
            InitializeMappingValues();
        }

        /// <summary>
        /// Initializes mapping values.
        /// </summary>
        protected virtual void InitializeMappingValues()
        {
            // Keys follow "Source2Target;Property", where the part before the semicolon has to
            // match what CreateMappingKey builds from the type names. The part after it only keeps
            // the keys unique.
            MappingValues = new Dictionary<string, MappingValue>
            {
                // Mapping values for standard transfers.
                ["StandardPaymentTransferObject2CreditTransfer;Urgent"] = new MappingValue
                {
                    SourcePropName = "Urgent",
                    TargetPropName = "Urgency",
                    Mapping =
                    {
                        // URGENT = RTGS
                        { true, "RTGS" },
                        // NON-URGENT = ACH
                        { false, "ACH" }
                    }
                },
                ["StandardPaymentTransferObject2CreditTransfer;ReserveFunds"] = new MappingValue
                {
                    SourcePropName = "ReserveFunds",
                    TargetPropName = "FundsReservation",
                    Mapping =
                    {
                        { true, "immediate" },
                        { false, "none" }
                    }
                }
            };
        }

        /// <summary>
        /// Creates key "source-target" in MappingValues dictionary.
        /// This method is not supposed to be overriden. 
        /// To create keys with more complex logic, you could override "MappingValuesForConcreteKey" method.
        /// If you are supposed to change standard behaviour of this method to create key, then please report this to Maintainer.
        /// </summary>
        /// <typeparam name="TSource">Type of source object.</typeparam>
        /// <typeparam name="TTarget">Type of target object.</typeparam>
        /// <param name="mappingBack">Indikates wether mapping is NOT from Transfer object to api client model. If true mapping is from api client model to transfer object</param>
        /// <returns></returns>
        protected virtual string CreateMappingKey<TSource, TTarget>(bool mappingBack)
        {
            // The key always puts the transfer object type first, so the same dictionary entry
            // serves both directions; only MappingValuesForConcreteKey decides which way it is
            // applied.
            return mappingBack ? (typeof(TTarget).Name + "2" + typeof(TSource).Name) : (typeof(TSource).Name + "2" + typeof(TTarget).Name);
        }

        /// <summary>
        /// Returns mapping for concrete key.
        /// If you need specific logic for creating mapping for concrete key, you could override this method.
        /// </summary>
        /// <param name="mappingKey">MAppingKey that should be used to find exact mapping in dictionary.</param>
        /// <returns>Lista of MappingValue for given key.</returns>
        protected virtual List<MappingValue> MappingValuesForConcreteKey(string mappingKey, bool mappingBack)
        {
            // Keys are matched by prefix, so one call collects every entry whose key starts with
            // "Source2Target", e.g. both "StandardPaymentTransferObject2CreditTransfer;Urgent" and
            // "...;ReserveFunds". A shorter type name that is a prefix of a longer one would also
            // pick up the longer one's entries.
            var mappingValuesForKey = MappingValues.Where(x => x.Key.StartsWith(mappingKey))?.ToList();
            var retVal = new List<MappingValue>();
            // Mapping back swaps the property names and inverts each dictionary, so "RTGS" maps to
            // true and "none" maps to false. Two source values mapping to the same target value
            // would make Add throw on the duplicate key.
            if(mappingBack)
            {
                foreach(var kvp in mappingValuesForKey)
                {
                    var mappingValue = new MappingValue
                    {
                        SourcePropName = kvp.Value.TargetPropName,
                        TargetPropName = kvp.Value.SourcePropName
                    };
                    foreach(var kvpMapping in kvp.Value.Mapping)
                    {
                        mappingValue.Mapping.Add(kvpMapping.Value, kvpMapping.Key);
                    }
                    retVal.Add(mappingValue);
                }
            }
            else
            {
                foreach (var kvp in mappingValuesForKey)
                {
                    retVal.Add(kvp.Value);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Converts object (using reflection) with same PropNames
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TTarget"></typeparam>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public virtual async Task<TTarget> ConvertObjectToObjectAsync<TSource, TTarget>(TSource source, TTarget target = null, bool mappingBack = false) where TSource : class where TTarget : class
        {
            // A passed-in target skips the by-name copy entirely, so only the mapped properties
            // are written onto it.
            if (target == null)
            {
                target = await ConvertByPropNamesAsync<TSource, TTarget>(source);
            }

            // Check if we has to map object.
            var mappingKey = CreateMappingKey<TSource, TTarget>(mappingBack);

            // Get all the mapping values for given mapping key.
            var mapping = MappingValuesForConcreteKey(mappingKey, mappingBack);

            // Each mapping writes one target property; the order of entries does not matter unless
            // two share a TargetPropName, in which case the last one wins.
            foreach (var mv in mapping)
            {
                target = ConvertByMapping<TSource, TTarget>(source, target, mv);
            }
            return target;
        }

        /// <summary>
        /// Converts Beneficiary object (from api client model) to PaymentTransferObject.
        /// </summary>
        /// <typeparam name="TTarget">Type of PaymentTransferObject.</typeparam>
        /// <param name="source">Beneficiary object (from api client model).</param>
        /// <param name="target">PaymentTransferObject that should be filled with values.</param>
        /// <returns>PaymentTransferObject filled with values.</returns>
        public virtual async Task<TTarget> ConvertFromBeneficiaryToPaymentTransferObjectAsync<TTarget>(Beneficiary beneficiary, TTarget target = null) where TTarget : PaymentTransferObject
        {
            if (beneficiary == null)
            {
                return target;
            }
            if (target == null)
            {
                // Creating the target needs a public parameterless constructor on TTarget.
                target = Activator.CreateInstance<TTarget>();
            }
            // Blank names and account numbers leave the target's existing values in place instead
            // of clearing them.
            if (!string.IsNullOrWhiteSpace(beneficiary.Name))
            {
                target.CreditorName = beneficiary.Name;
            }
            // Only the first account of the beneficiary is used; any further accounts are ignored.
            if (beneficiary.Accounts != null
             && beneficiary.Accounts.Count > 0
            && !string.IsNullOrWhiteSpace(beneficiary.Accounts.FirstOrDefault()?.AccountNumber))
            {
                target.CreditorAccount = new Account
                {
                    AccountNumber = beneficiary.Accounts.FirstOrDefault().AccountNumber
                };
            }
            return await Task.FromResult(target);
        }

        /// <summary>
        /// Converts object by prop names.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public virtual async Task<TConvertTo> ConvertByPropNamesAsync<TConvertFrom, TConvertTo>(TConvertFrom source)
        {
            try
            {
                if (source == null)
                {
                    return await Task.FromResult(default(TConvertTo));
                }
                // Needs a public parameterless constructor on TConvertTo; without one the
                // exception is logged and default is returned.
                TConvertTo target = Activator.CreateInstance<TConvertTo>();
                return await ConvertByPropNames(source, target);
            }
            catch (Exception ex)
            {
                debug.LogAlways(ex, null);
                return await Task.FromResult(default(TConvertTo));
            }
        }

        /// <summary>
        /// Converts object by prop names.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public virtual async Task<TConvertTo> ConvertByPropNames<TConvertFrom, TConvertTo>(TConvertFrom source, TConvertTo target)
        {
            try
            {
                if (source == null)
                {
                    return await Task.FromResult(default(TConvertTo));
                }
                var targetProps = GetTypeProperties(typeof(TConvertTo));
                var sourceProps = GetTypeProperties(typeof(TConvertFrom));
                // A target with no public instance properties, or a null target, yields default
                // rather than the untouched target.
                if (sourceProps == null || sourceProps.Count == 0 || targetProps == null || targetProps.Count == 0 || target == null)
                {
                    return await Task.FromResult(default(TConvertTo));
                }
                foreach (var sourceProp in sourceProps)
                {
                    // Properties are paired only by exact, case-sensitive name; a source property
                    // without a writable namesake on the target is skipped silently.
                    var targetProp = targetProps.FirstOrDefault(x => x.Name == sourceProp.Name);
                    if (targetProp == null || !targetProp.CanWrite)
                    {
                        continue;
                    }
                    else if (sourceProp.PropertyType == typeof(Account) && targetProp.PropertyType == typeof(string))
                    {
                        // Account to string keeps only the account number with every dash removed,
                        // e.g. "123-456-78" becomes "12345678". The string to Account direction
                        // below copies the text as is and does not add dashes back.
                        targetProp.SetValue(target, ((Account)sourceProp.GetValue(source))?.AccountNumber?
                                                        .Replace("-", ""));
                        continue;
                    }
                    else if (sourceProp.PropertyType == typeof(string) && targetProp.PropertyType == typeof(Account))
                    {
                        targetProp.SetValue(target, new Account
                        {
                            AccountNumber = (string)sourceProp.GetValue(source)
                        });
                        continue;
                    }
                    else if (sourceProp.PropertyType == typeof(BelneTo.DEM.Core.Models.PaymentCode) && targetProp.PropertyType == typeof(string))
                    {
                        targetProp.SetValue(target, ((BelneTo.DEM.Core.Models.PaymentCode)sourceProp.GetValue(source))?.Code);
                        continue;
                    }
                    else if (sourceProp.PropertyType == typeof(string) && targetProp.PropertyType == typeof(BelneTo.DEM.Core.Models.PaymentCode))
                    {
                        targetProp.SetValue(target, new BelneTo.DEM.Core.Models.PaymentCode
                        {
                            Code = (string)sourceProp.GetValue(source)
                        });
                        continue;
                    }
                    // Any other pair is copied as is, so mismatched property types throw here and
                    // the whole conversion returns default.
                    targetProp.SetValue(target, sourceProp.GetValue(source));
                }
                return await Task.FromResult(target);
            }
            catch (Exception ex)
            {
                debug.LogAlways(ex, null);
                return await Task.FromResult(default(TConvertTo));
            }
        }

        /// <summary>
        /// Gets properties for given type.
        /// </summary>
        /// <param name="objType"></param>
        /// <returns></returns>
        protected virtual List<PropertyInfo> GetTypeProperties(Type objType)
        {
            return objType.GetProperties(BindingFlags.Public | BindingFlags.Instance)?.ToList();
        }

        /// <summary>
        /// Converts object (get values by mapping).
        /// </summary>
        /// <typeparam name="TSourceType"></typeparam>
        /// <typeparam name="TTargetType"></typeparam>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="mappingValue"></param>
        /// <returns></returns>
        protected virtual TTargetType ConvertByMapping<TSourceType, TTargetType>(TSourceType source, TTargetType target, MappingValue mappingValue)
        {
            if (source == null || target == null)
            {
                // Returning default here replaces the caller's target with null, unlike the other
                // early exits, which return the target unchanged.
                return default(TTargetType);
            }
            if (MappingValues == null || MappingValues.Count == 0 || mappingValue == null)
            {
                return target;
            }
            var targetProps = GetTypeProperties(target.GetType());
            var sourceProps = GetTypeProperties(source.GetType());
            if (targetProps == null || targetProps.Count == 0 || sourceProps == null || sourceProps.Count == 0)
            {
                return target;
            }
            // Entries with a blank property name or an empty mapping are ignored, so they never
            // clear a value.
            if (mappingValue == null || string.IsNullOrWhiteSpace(mappingValue.SourcePropName) || string.IsNullOrWhiteSpace(mappingValue.TargetPropName) || mappingValue.Mapping == null || mappingValue.Mapping.Count == 0)
            {
                return target;
            }
            var targetProp = targetProps.FirstOrDefault(x => x.Name == mappingValue.TargetPropName);
            var sourceProp = sourceProps.FirstOrDefault(x => x.Name == mappingValue.SourcePropName);
            if (targetProp == null || sourceProp == null)
            {
                return target;
            }
            var value = sourceProp.GetValue(source);
            // A source value with no entry in the mapping leaves the target property as the
            // by-name copy set it; for example a null bool? Urgent keeps whatever Urgency already
            // holds.
            if (value == null || !targetProp.CanWrite || !mappingValue.Mapping.ContainsKey(value))
            {
                return target;
            }
            targetProp.SetValue(target, mappingValue.Mapping[value]);
            return target;
        }

        /// <summary>
        /// Converts BeneficiaryTransferObject to Beneficiary api client model element.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public virtual async Task<Beneficiary> ConvertFromBeneficiaryTransferObjectToBeneficiaryAsync(BeneficiaryTransferObject source)
        {
            // The result of the by-name copy is used without a null check, so a null source or a
            // failed conversion throws a NullReferenceException on the next line.
            var benecficiary = await ConvertByPropNamesAsync<BeneficiaryTransferObject, Beneficiary>(source);
            benecficiary.Nickname = source.Name;
            // Accounts is always replaced with a single entry built from source.AccountNumber,
            // even if that number is blank.
            benecficiary.Accounts = new List<AccountInfo>
            {
                new AccountInfo
                {
                        AccountNumber = source.AccountNumber
                }
            };
            // Identifiers is created only when an email or phone number will be added, so it stays
            // null when both are blank and the by-name copy did not set it.
            if (benecficiary.Identifiers == null && (!string.IsNullOrWhiteSpace(source.EmailAddress) || !string.IsNullOrWhiteSpace(source.PhoneNumber)))
            {
                benecficiary.Identifiers = new List<PartyIdentifier>();
            }
            if (!string.IsNullOrWhiteSpace(source.EmailAddress))
            {
                benecficiary.Identifiers.Add(new PartyIdentifier
                {
                    Id = source.EmailAddress,
                    Kind = "email"
                });
            }
            if (!string.IsNullOrWhiteSpace(source.PhoneNumber))
            {
                // The phone number is sent under the kind "msisdn" exactly as entered, with no
                // normalisation.
                benecficiary.Identifiers.Add(new PartyIdentifier
                {
                    Id = source.PhoneNumber,
                    Kind = "msisdn"
                });
            }
            return benecficiary;
        }
    }
}
