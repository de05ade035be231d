/*
 * Pairs the shared_message header with an fs_broadcast body in properties.
 */
namespace Shared.Models
{
	public class broadcast_message : shared_message
	{
		public fs_broadcast properties;
	}
}
