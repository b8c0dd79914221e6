/*
 * Creates IServerRequestResultsProcessor instances by invoking the delegate given to its
 * constructor each time Create is called.
 */
using System;
using ViewModels.SystemCard;

namespace Heimdal.ClassFactories.Parts.Containers
{
	
	public class SimpleIssueProcessorFactory : IIssueProcessorFactory
	{
		private readonly Func<IServerRequestResultsProcessor> _func;
		public SimpleIssueProcessorFactory(Func<IServerRequestResultsProcessor> func)
		{
			_func = func;
		}
		public IServerRequestResultsProcessor Create()
		{
			return _func.Invoke();
		}
	}
	
}
