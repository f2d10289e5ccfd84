/*
 * A named List of ElementoRevogacao with nothing added to List's behaviour.
 */
using System.Collections.Generic;

namespace MelraTia.Core.Output.ObsaBex
{
    public class ElementoRevogacaoCollection : List<ElementoRevogacao>
    {
    }
}
