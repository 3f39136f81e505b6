/// <summary>
/// Plain integer rectangle of x, y, width and height; the parameterless constructor gives all
/// zeros.
/// </summary>
public class Position
{
		public int x;
		public int y;
		public int width;
		public int height;
		
		public Position (int x, int y, int w, int h)
		{
				this.x = x;
				this.y = y;
				width = w;
				height = h;
		}
		public Position()
		{
				x = 0;
				y = 0;
				width = 0;
				height = 0;
		}
}
