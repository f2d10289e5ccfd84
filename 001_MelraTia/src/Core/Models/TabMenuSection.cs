/*
 * Models a tab menu as titled sections, each listing options with a title, an icon name and a GoTo
 * action delegate.
 */
using System;
using System.Collections.Generic;

namespace MelraTia.Core.Models
{
	public class TabMenuSection
	{
		public string SectionTitle { get; set; }

		public List<TabMenuOption> MenuOptions { get; set; }
	}

	public class TabMenuOption
	{
		public string Title { get; set; }

		public string IconName { get; set; }

		public Action GoTo { get; set; }
	}
}
