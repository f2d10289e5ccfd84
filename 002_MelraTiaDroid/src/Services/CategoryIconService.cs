/*
 * Maps spending categories to drawable resources and turns them into SkiaSharp bitmaps, and also
 * loads bitmaps from resources embedded in the assembly. GetIconForCategory goes through
 * ResourceUtils.GetBitmap, so it only works for the drawable kinds that helper can rasterize, and
 * ToSKBitmap then converts the Android bitmap for Skia drawing.
 */
using System;
using System.Reflection;
using meltania.Proxies.MyProject;
using MelraTia.Core.Charts;
using MelraTia.Droid.Utils;
using SkiaSharp;
using SkiaSharp.Views.Android;

namespace MelraTia.Droid.Services
{
    public class CategoryIconService : BaseCategoryIconService
    {
        public override SKBitmap GetIconForCategory(CategoryType type)
        {
            var drawable = GetDrawableForCategory(type);
            return ResourceUtils.GetBitmap(Android.App.Application.Context, drawable).ToSKBitmap();
        }

        /// <summary>
        /// Any category without its own case falls back to the same drawable as Shopping.
        /// </summary>
        public static int GetDrawableForCategory(CategoryType type)
        {
            switch (type)
            {
                case CategoryType.DefaultReference:
                    return Resource.Drawable.bank_ic_pocket_mpop;
                case CategoryType.Sales:
                    return Resource.Drawable.ic_compras;
                case CategoryType.Bills:
                    return Resource.Drawable.ic_faturas;
                case CategoryType.Home:
                    return Resource.Drawable.ic_casa;
                case CategoryType.Miscellaneous:
                    return Resource.Drawable.ic_diversos;
                case CategoryType.Shopping:
                    return Resource.Drawable.ic_lazer;
                case CategoryType.Transfers:
                    return Resource.Drawable.ic_transferencia;
                case CategoryType.Travel:
                    return Resource.Drawable.shopping;
                case CategoryType.Car:
                    return Resource.Drawable.ic_automovel;
                case CategoryType.Culture:
                    return Resource.Drawable.ic_cultura;
                case CategoryType.Food:
                    return Resource.Drawable.ic_alimentacao;
                case CategoryType.Insurance:
                    return Resource.Drawable.ic_seguros;
                default:
                    return Resource.Drawable.ic_lazer;
            }
        }

        public override SKBitmap FromResource(string filename)
        {
            var assembly = GetType().GetTypeInfo().Assembly;
            // Matches by substring over the embedded resource names and takes the first hit. A
            // short filename such as "icon.png" would also match "bigicon.png". A null filename
            // matches nothing, so the method returns null.
            var resourceName = Array.Find(assembly.GetManifestResourceNames(), x => filename != null && x.Contains(filename));

            if (resourceName == null)
                return null;

            // The stream is closed as soon as Decode returns.
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                return SKBitmap.Decode(stream);
            }
        }
    }
}
