/*
 * Holds the enumerations used to label dashboard data: product, customer, technology, email and
 * email platform types. BYODTypes lists the subset of technology types counted as BYOD.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
	public static class Definitions
	{
		/// <summary>
		/// Values are numbered from zero in declaration order, so inserting a member shifts every
		/// later value.
		/// </summary>
		public enum ProductType
		{
			m5010,
			m5011,
			m5012,
			m5013,

			m5020,
			m5021,
			m5022,
			m5023,

			oldThermostat,
			newThermostat,
			Warrior2000
		}

		public enum CustomerType
		{
			Returning,
			New,
			MasterMetered
		}

		public enum TechnologyType
		{
			SmartAC,
			SensiThermostat,
			SytavioBYOD,
			FriedrichBYOD,
			LGBYOD
		}

		public static List<TechnologyType> BYODTypes = new List<TechnologyType>
		{
			TechnologyType.SytavioBYOD,
			TechnologyType.FriedrichBYOD,
			TechnologyType.LGBYOD
		};

		public enum EmailType
		{
			recruitment,
			engagement,
			personalizeAccountSetUp
		}

		public enum EmailPlatform
		{
			benchmark,
			mailChimp
		}
	}
}
