/*
 * Contract for a message view that keeps accumulated history text.
 */
using System.Text;

namespace Chat2008.Library
{
	public interface IMessageContainer
	{
		StringBuilder History{get;}
		void Clear();
		void AddMessage(string msg);
	}
}
