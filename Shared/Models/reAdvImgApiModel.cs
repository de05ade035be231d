/*
 * Describes an advertising image by ID and owner, holding both its ImgUrl and its raw Img bytes
 * with a file name.
 */
using Shared.Models;

namespace Shared.Models
{
    public class reAdvImgApiModel
    {
        public int ID { get; set; }
        public string CreateTime { get; set; }
        public string ImgUrl { get; set; }
        public int UserId { get; set; }
        public byte[] Img { get; set; }
        public string ImgFileName { get; set; }
    }
}
