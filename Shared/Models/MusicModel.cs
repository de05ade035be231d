/*
 * Declares MusicModel as an empty class holding no data or behavior.
 */
namespace Shared.Models
{
	public class MusicModel
	{
	}
}
