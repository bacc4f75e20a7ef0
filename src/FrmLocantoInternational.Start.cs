/*
 * Loads the list tree, then waits up to ten seconds, checking every 100 ms (100 checks), for
 * Browser to be set before initialising it. Any failure is logged with the step reached.
 */
using System;
using System.Threading.Tasks;

namespace Obsalin
{
	public partial class FrmLocantoInternational : FrmWithCallBack
	{
			public async void Start()
			{
				int CurrentStep = 0;
				try
				{
					CurrentStep = 1;
					await SetDataList();
					CurrentStep = 2;
					int MaxWait = 10000;
					for (int CurrentWait = 0; CurrentWait < MaxWait / 100; CurrentWait++)
					{
						if (Browser != null)
						{
							break;
						}
						await Task.Delay(100);
					}
					CurrentStep = 3;
					await Browser.InitBrowser();
				}
				catch (Exception ex)
				{
					AddLog(string.Format(Module1.SERT("曮䫰\ud9ca졇윦,-x", 981055354), CurrentStep, ex.Message), Module1.SERT("⁌\u206b\u2063\u206a", 697049093), AddToDebug: true);
				}
			}
	}
}
