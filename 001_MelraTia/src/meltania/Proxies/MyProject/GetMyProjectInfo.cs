/*
 * Request and reply shapes with an input of no fields; the reply carries a name, a nullable rate
 * that stays distinct from 0, and DocumentDto entries made of id and Uri strings.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetMyProjectInfoMobileInput : MobileInput<GetMyProjectInfoInput> { }

    public class GetMyProjectInfoInput
    {
    }

    public class GetMyProjectInfoOutput : MethodOutput
    {
        public string SavingsName { get; set; }
        public decimal? InterestRate { get; set; }
        public List<DocumentDto> DocumentDtOs { get; set; }
    }
}
