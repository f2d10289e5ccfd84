/*
 * Supplies derived view models with do-nothing async hooks for loading and moving on, each
 * returning a completed task.
 */
using MelraTia.App;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.Base
{
    public class CmdBaseViewModel : CABaseViewModel
    {
        public virtual Task ViewDidLoad()
        {
            return Task.CompletedTask;
        }
        public virtual Task NavigateNextAsync()
        {
            return Task.CompletedTask;
        }
    }
}
