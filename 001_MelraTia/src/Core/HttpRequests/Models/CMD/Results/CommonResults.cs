/*
 * Describes the JSON responses from the account-opening backend, which Newtonsoft fills by
 * matching the key names given in JsonProperty attributes. Each Get...Result class derives from
 * SerializableDTO, so it can be built with FromJson<T>. Each one wraps either a collection of item
 * objects, such as Branch, County or Occupation, or a few flat fields. The item classes do not
 * derive from SerializableDTO and are reached only through their wrapper. A key missing from the
 * JSON leaves strings and arrays null and numbers at zero.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
	public class GetAmaAuthenticationLinkResult : SerializableDTO
	{
		/// <summary>
		/// Kept as the raw string received, and nothing here checks that it is a well-formed URL.
		/// </summary>
		[JsonProperty("url_ama_auth")]
		public string AuthUrl { get; set; }
	}

	public class GetBranchesResult : SerializableDTO
	{
		/// <summary>
		/// Null when branch_collection is missing and empty when the JSON sends an empty array, so
		/// callers must handle both cases.
		/// </summary>
		[JsonProperty("branch_collection")]
		public Branch[] Branches { get; set; }
	}

	public class Branch
	{
		[JsonProperty("branch_address")]
		public string Address1 { get; set; }

		[JsonProperty("branch_address2")]
		public string Address2 { get; set; }

		/// <summary>
		/// Numeric on the wire. Newtonsoft accepts a number or a numeric string such as "12", but a
		/// JSON null cannot go into a non-nullable int and makes deserialization throw.
		/// </summary>
		[JsonProperty("branch_code")]
		public int Code { get; set; }

		[JsonProperty("branch_council")]
		public string Council { get; set; }

		[JsonProperty("branch_description")]
		public string Description { get; set; }

		[JsonProperty("branch_district")]
		public string District { get; set; }

		[JsonProperty("branch_fax")]
		public string Fax { get; set; }

		[JsonProperty("branch_phone")]
		public string Phone { get; set; }

		[JsonProperty("branch_postalcode")]
		public string PostalCode { get; set; }

		[JsonProperty("ccam_code")]
		public string CcamCode { get; set; }

		/// <summary>
		/// Missing coordinates become 0.0, which looks the same as a real zero latitude or
		/// longitude.
		/// </summary>
		[JsonProperty("geography_latitude")]
		public double Latitude { get; set; }
		
		[JsonProperty("geography_longitude")]
		public double Longitude { get; set; }

		[JsonProperty("branch_locality")]
		public string Locality { get; set; }
	}

	public class GetCivilStatusResult : SerializableDTO
	{
		[JsonProperty("civil_status_collection")]
		public CivilStatus[] Status { get; set; }
	}

	public class CivilStatus
	{
		[JsonProperty("civil_status_description")]
		public string Description { get; set; }

		/// <summary>
		/// A string, unlike Occupation.OccupationId, so these ids are compared as text.
		/// </summary>
		[JsonProperty("civil_status_id")]
		public string CivilStatusId { get; set; }
	}

	public class GetCouncilsResult : SerializableDTO
	{
		[JsonProperty("county_collection")]
		public County[] Counties { get; set; }
	}

	public class County
	{
		[JsonProperty("county_id")]
		public string CountyId { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("district_id")]
		public string DistrictId { get; set; }

		/// <summary>
		/// With no JsonProperty, Newtonsoft matches this by the property name itself, ignoring
		/// case, so a snake_case key such as district_name leaves it null.
		/// </summary>
		public string DistrictName { get; set; }
	}

	public class GetCountriesResult : SerializableDTO
	{
		[JsonProperty("country_collection")]
		public Country[] Countries { get; set; }
	}

	public class Country
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("indicative")]
		public string Indicative { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }
	}

	public class GetCustomerDataAmaResult : SerializableDTO
	{
		/// <summary>
		/// The customer key maps to a single Customer object, not an array, and a JSON array here
		/// makes deserialization fail.
		/// </summary>
		[JsonProperty("customer")]
		public Customer Customers { get; set; }
	}

	public class Customer
	{
		[JsonProperty("birth_place")]
		public string BirthPlace { get; set; }

		/// <summary>
		/// Dates stay as the strings received, with no parsing or format check, so code that
		/// compares or orders them must parse them first.
		/// </summary>
		[JsonProperty("birthdate")]
		public string BirthDate { get; set; }

		[JsonProperty("document_number")]
		public string DocumentNumber { get; set; }

		[JsonProperty("document_type")]
		public string DocumentType { get; set; }

		[JsonProperty("email")]
		public string Email { get; set; }

		[JsonProperty("expiration_date")]
		public string ExpirationDate { get; set; }

		[JsonProperty("father_first_name")]
		public string FatherFirstName { get; set; }

		[JsonProperty("father_surname")]
		public string FatherSurname { get; set; }

		[JsonProperty("genre")]
		public string Genre { get; set; }

		[JsonProperty("mobile_number")]
		public string MobileNumber { get; set; }

		[JsonProperty("mother_first_name")]
		public string MotherFirstName { get; set; }

		[JsonProperty("mother_surname")]
		public string MotherSurname { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("nationality")]
		public string Nationality { get; set; }

		[JsonProperty("niss")]
		public string Niss { get; set; }

		[JsonProperty("personal_identification")]
		public string PersonalIdentification { get; set; }

		[JsonProperty("photo")]
		public string Photo { get; set; }

		[JsonProperty("signature")]
		public string Signature { get; set; }

		[JsonProperty("surname")]
		public string Surname { get; set; }

		[JsonProperty("tax_number")]
		public string TaxNumber { get; set; }
	}

	public class GetCustomerForeignAddressAmaResult : SerializableDTO
	{
		[JsonProperty("foreign_addresses")]
		public ForeignAddress[] ForeignAddresses { get; set; }
	}

	public class ForeignAddress
	{
		[JsonProperty("address")]
		public string Address { get; set; }

		[JsonProperty("city")]
		public string City { get; set; }

		[JsonProperty("country")]
		public string Country { get; set; }

		[JsonProperty("location")]
		public string Location { get; set; }

		[JsonProperty("postal_code")]
		public string PostalCode { get; set; }

		[JsonProperty("region")]
		public string Region { get; set; }
	}

	public class GetCustomerPortugueseAddressAmaResult : SerializableDTO
	{
		[JsonProperty("portuguese_addresses")]
		public PortugueseAddress[] PortugueseAddresses { get; set; }
	}

	public class PortugueseAddress
	{
		[JsonProperty("building_type")]
		public string BuildingType { get; set; }

		[JsonProperty("district")]
		public string District { get; set; }

		[JsonProperty("floor")]
		public string Floor { get; set; }

		[JsonProperty("functional_area")]
		public string FunctionalArea { get; set; }

		[JsonProperty("location")]
		public string Location { get; set; }

		[JsonProperty("place")]
		public string Place { get; set; }

		[JsonProperty("port")]
		public string Port { get; set; }

		[JsonProperty("postal_city")]
		public string PostalCity { get; set; }

		[JsonProperty("postal_code")]
		public string PostalCode { get; set; }

		[JsonProperty("side")]
		public string Side { get; set; }

		[JsonProperty("via_name")]
		public string ViaName { get; set; }

		[JsonProperty("via_type")]
		public string ViaType { get; set; }
	}

	public class GetEmployerAmaResult : SerializableDTO
	{
		[JsonProperty("employers")]
		public Employers[] Employers { get; set; }
	}

	public class Employers
	{
		[JsonProperty("employer_name")]
		public string Name { get; set; }

		[JsonProperty("employer_tax_number")]
		public string TaxNumber { get; set; }

		/// <summary>
		/// JsonIgnore keeps this out of both reading and writing, so every deserialized employer
		/// starts with Selected false and any true value is set after deserialization.
		/// </summary>
		[JsonIgnore]
		public bool Selected { get; set; }
	}

	public class GetOccupationsResult : SerializableDTO
	{
		[JsonProperty("occupation_collection")]
		public Occupation[] Occupations { get; set; }
	}

	public class Occupation
	{
		[JsonProperty("occupation_description")]
		public string Description { get; set; }

		/// <summary>
		/// An int, unlike most ids in this file, so a non-numeric occupation_id makes
		/// deserialization fail.
		/// </summary>
		[JsonProperty("occupation_id")]
		public int OccupationId { get; set; }
	}

	public class GetOpeningAccountResult : SerializableDTO
	{
		[JsonProperty("customer_number")]
		public string Number { get; set; }

		[JsonProperty("iban")]
		public string Iban { get; set; }

		[JsonProperty("subscription_id")]
		public string SubscriptionId { get; set; }
	}

	public class GetOpeningBirthplaceResult : SerializableDTO
	{
		[JsonProperty("country_id")]
		public string CountryId { get; set; }

		[JsonProperty("country_name")]
		public string CountryName { get; set; }

		[JsonProperty("county_id")]
		public string CountyId { get; set; }

		[JsonProperty("county_name")]
		public string CountyName { get; set; }

		[JsonProperty("district_id")]
		public string DistrictId { get; set; }

		/// <summary>
		/// Newtonsoft writes this key as district_Name, but on reading it falls back to a
		/// case-insensitive match, so district_name also fills it.
		/// </summary>
		[JsonProperty("district_Name")]
		public string DistrictName { get; set; }
	}

	public class GetOpeningBranchResult : SerializableDTO
	{
		/// <summary>
		/// Reuses Branch, so the same int Code and double coordinate rules apply to this single
		/// branch.
		/// </summary>
		[JsonProperty("branch")]
		public Branch Branch { get; set; }
	}

	public class GetOpeningCivilStatusResult : SerializableDTO
	{
		/// <summary>
		/// Civil status arrives here as one string, not as the CivilStatus objects that
		/// GetCivilStatusResult lists.
		/// </summary>
		[JsonProperty("civil_status")]
		public string Status { get; set; }
	}

	public class GetOpeningDocumentResult : SerializableDTO
	{
		[JsonProperty("account_document")]
		public string Document { get; set; }

		[JsonProperty("account_document_description")]
		public string DocumentDescription { get; set; }
	}

	public class GetOpeningEmailResult : SerializableDTO
	{
		[JsonProperty("email")]
		public string Email { get; set; }
	}

	public class GetOpeningEmployerResult : SerializableDTO
	{
		[JsonProperty("employer_name")]
		public string Name { get; set; }

		/// <summary>
		/// This key is employer_taxnumber, while Employers.TaxNumber reads employer_tax_number, so
		/// the two classes cannot be filled from the same JSON.
		/// </summary>
		[JsonProperty("employer_taxnumber")]
		public string TaxNumber { get; set; }
	}
}
