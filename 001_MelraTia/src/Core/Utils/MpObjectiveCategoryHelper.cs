/*
 * Maps each objective category to an image key, a localized label and a fixed colour, builds chart
 * menu items from per-category balances, and resolves a goal's category through the categories
 * held by EvreTor.Instance. The three mapping switches share a numbering from 1 to 12, and each
 * sends Outros and any unlisted value to the twelfth entry. GetMenuItems reads the balances twice:
 * first for the total and the maximum, then to build items whose transparency GetAlpha scales
 * against that maximum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.Charts;
using MelraTia.Core.Language;
using SkiaSharp;
using DorroVan;

namespace MelraTia.Core.Utils
{
    public static class MpObjectiveCategoryHelper
    {
        /// <summary>
        /// Returns a bare key with no path or extension. Its number matches the one in the
        /// Message_Label_mp_category_ text key that GetTextFrom uses for the same category.
        /// </summary>
        public static string GetImageFrom(CategoryType categoryType)
        {
            switch (categoryType)
            {
                case CategoryType.Automovel:
                    return "category_1";
                case CategoryType.Desportos:
                    return "category_2";
                case CategoryType.Educacao:
                    return "category_3";
                case CategoryType.Entretenimento:
                    return "category_4";
                case CategoryType.Ferias:
                    return "category_5";
                case CategoryType.Fitness:
                    return "category_6";
                case CategoryType.Prendas:
                    return "category_7";
                case CategoryType.Roupa:
                    return "category_8";
                case CategoryType.Saude:
                    return "category_9";
                case CategoryType.Tecnologia:
                    return "category_10";
                case CategoryType.Total:
                    return "category_11";
                case CategoryType.Outros:
                default:
                    return "category_12";
            }
        }

        public static string GetTextFrom(CategoryType type)
        {
            // The language service is fetched from EvreTor.Instance on each call rather than
            // cached in this class.
            LanguageService languageService = EvreTor.Instance.LanguageService;
            switch (type)
            {
                case CategoryType.Automovel:
                    // Each lookup passes a resource key, a literal text wrapped in exclamation
                    // marks, and TextResource.MESSAGE, always in the same argument order.
                    return languageService["Message_Label_mp_category_1", "!Automóvel!", TextResource.MESSAGE];
                case CategoryType.Desportos:
                    return languageService["Message_Label_mp_category_2", "!Desportos!", TextResource.MESSAGE];
                case CategoryType.Educacao:
                    return languageService["Message_Label_mp_category_3", "!Educação!", TextResource.MESSAGE];
                case CategoryType.Entretenimento:
                    return languageService["Message_Label_mp_category_4", "!Entertenimento!", TextResource.MESSAGE];
                case CategoryType.Ferias:
                    return languageService["Message_Label_mp_category_5", "!Férias!", TextResource.MESSAGE];
                case CategoryType.Fitness:
                    return languageService["Message_Label_mp_category_6", "!Fitness!", TextResource.MESSAGE];
                case CategoryType.Prendas:
                    return languageService["Message_Label_mp_category_7", "!Prendas!", TextResource.MESSAGE];
                case CategoryType.Roupa:
                    return languageService["Message_Label_mp_category_8", "!Roupa!", TextResource.MESSAGE];
                case CategoryType.Saude:
                    return languageService["Message_Label_mp_category_9", "!Saúde!", TextResource.MESSAGE];
                case CategoryType.Tecnologia:
                    return languageService["Message_Label_mp_category_10", "!Tecnologia!", TextResource.MESSAGE];
                case CategoryType.Total:
                    return languageService["Message_Label_mp_category_11", "!Viagem!", TextResource.MESSAGE];
                case CategoryType.Outros:
                default:
                    return languageService["Message_Label_mp_category_12", "!Outros!", TextResource.MESSAGE];
            }
        }

        public static SKColor GetColorForCategory(CategoryType type)
        {
            switch(type)
            {
                case CategoryType.Automovel:
                    // SKColor.Parse reads six hex digits as red, green and blue, so every colour
                    // returned here is fully opaque.
                    return SKColor.Parse("00B1AF");
                case CategoryType.Desportos:
                    return SKColor.Parse("CA5B61");
                case CategoryType.Educacao:
                    return SKColor.Parse("AFE69C");
                case CategoryType.Entretenimento:
                    return SKColor.Parse("406AC4");
                case CategoryType.Ferias:
                    return SKColor.Parse("FCA311");
                case CategoryType.Fitness:
                    return SKColor.Parse("55667B");
                case CategoryType.Prendas:
                    return SKColor.Parse("FFB3B3");
                case CategoryType.Roupa:
                    return SKColor.Parse("C7DB00");
                case CategoryType.Saude:
                    return SKColor.Parse("8BD7E5");
                case CategoryType.Tecnologia:
                    return SKColor.Parse("B2D4FB");
                case CategoryType.Total:
                    return SKColor.Parse("FACD7E");
                case CategoryType.Outros:
                default:
                    return SKColor.Parse("AAC3D1");
            }
        }

        /// <summary>
        /// Returns an empty list for null or empty input. Otherwise it adds one item for each
        /// category with a non-zero balance, so the result can be shorter than the input.
        /// </summary>
        public static List<ChartMenuItem> GetMenuItems(List<CategoryVisionDto> categories)
        {
            if (categories == null || categories.Count == 0)
                return new List<ChartMenuItem>();

            float maxValue = 0;
            float totalValue = 0;

            for (int i = 0; i < categories.Count; i++)
            {
                CategoryVisionDto category = categories[i];
                // A missing Balance counts as zero, and the decimal is narrowed to float because
                // the chart works in floats.
                float v = (float)category.Balance.GetValueOrDefault();
                totalValue += v;

                if (v > maxValue)
                    maxValue = v;
            }

            // Slices smaller than 8% of the total are drawn at that size so they stay visible.
            // Example: balances 1000 and 50 give a total of 1050 and a floor of 84, so the 50
            // slice is drawn as 84.
            float minimumVisibleValue = (float)(totalValue * 0.08f);

            List<ChartMenuItem> myProjectMenuItems = new List<ChartMenuItem>(categories.Count);
            for (int i = 0; i < categories.Count; i++)
            {
                CategoryVisionDto category = categories[i];
                float balance = (float)category.Balance.GetValueOrDefault();

                if (balance == 0)
                    continue;


                CategoryType type = category.Type.GetValueOrDefault();
                // Alpha comes from the real balance before the 8% floor is applied, so a raised
                // slice keeps the faint shade of its true size, and its label still shows
                // realValue.
                byte alpha = GetAlpha(balance, maxValue);
                float realValue = balance;

                if (balance < minimumVisibleValue)
                {
                    balance = minimumVisibleValue;
                }

                // Every item gets the same colour, hue 155 with saturation 100 and value 65, and
                // only the alpha differs from one item to the next.
                ChartMenuItem menuItem = new ChartMenuItem(balance)
                {
                    CategoryType = type,
                    Label = realValue.ToAmountWithoutCurrencyChar(),
                    Color = SKColor.FromHsv(155, 100, 65, alpha)
                };
                myProjectMenuItems.Add(menuItem);
            }

            return myProjectMenuItems;
        }

        /// <summary>
        /// Maps a balance linearly onto 30% to 100% opacity relative to the largest balance, then
        /// truncates the result to a byte. Example: 50 against a maximum of 1000 gives 0.7 × 0.05 +
        /// 0.3 = 0.335, and 255 × 0.335 = 85.4 becomes 85. The maximum itself gives 255.
        /// </summary>
        static byte GetAlpha(float balance, float maxBalance)
        {
            float realValue = balance;
            float maxValue = maxBalance;
            // A zero maximum would divide by zero, so alpha 1 is returned instead, which is almost
            // fully transparent.
            if (maxValue == 0)
            {
                return 1;
            }

            float valueAlpha = 0.7f * (realValue / maxValue) + 0.3f;

            return (byte)(255 * valueAlpha);
        }

        /// <summary>
        /// Obtém, com base nas categorias carregadas em <see cref="EvreTor.MyProjectCategories"/>, 
        /// o tipo de categoria do objetivo. Caso não haja informação suficiente para encontrar
        /// o tipo de categoria, retorna <see cref="CategoryType"/>.Outros.
        /// </summary>
        public static CategoryType GetCategoryType(GoalDto goalDto)
        {
            // A null CategoryId falls back to Outros; the Guid constructor throws if CategoryId is
            // not a valid Guid; an unmatched id falls back to Outros.
            return goalDto != null && goalDto.CategoryId != null && EvreTor.Instance.MyProjectCategories != null
                ? (EvreTor.Instance.MyProjectCategories.Find(c => c.Id == new Guid(goalDto.CategoryId))?.Type ??
                   CategoryType.Outros)
                : CategoryType.Outros;
        }
    }
}
