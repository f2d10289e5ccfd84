/*
 * Removes a trailing, case-sensitive "Controller" (10 characters), so HomeController becomes
 * "Home".
 */
using System;

namespace MelraTia.Core.HttpRequests.API.Extensions
{
    public static class ControllerExtensions
    {
        public static string NameofController(System.Type controller)
        {
            var name = controller.Name;
            var nameController = name.EndsWith("Controller") ? name.Substring(0, name.Length-10) : name;
            return nameController;
        }
    }
}
