/*
 * Backs an in-app web view for an app-to-app request: load reads the request URL from the shared
 * EvreTor instance, navigation is held to its AllowedHosts, and completion clears the shared
 * request and deep-link state before going back to root.
 */
using System;
using System.Linq;
using AlriTo.Core.Exceptions;
using MelraTia.Core.Services;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.App2App
{
	public class A2AWebViewViewModel : CABaseViewModel
	{
		public String URL;

		public override String AnalyticsScreenName => AnalyticsEvents.A2AWebViewNav;
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			URL = EvreTor.Instance.A2APSD2RequestURL;
		}

		public Boolean ShouldContinueInternalNavigationFor(String url)
		{
			// Throws UriFormatException when url is relative or malformed.
			Uri uri = new Uri(url);

			return EvreTor.Instance.AllowedHosts.Contains(uri.Host);
		}

		public void GoBackOnCompletion()
		{
			EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.A2AWebViewNav, AnalyticsEvents.DashboardNav);
			EvreTor.Instance.A2APSD2RequestURL = null;
			EvreTor.Instance.DeepLinkUrl = null;
			EvreTor.Instance.NavigationService.DeeplinkView = null;
			NavigationService.GoBackToRootFromA2A();
		}
	}
}
