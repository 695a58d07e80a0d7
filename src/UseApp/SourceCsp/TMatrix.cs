/*
 * TMatrix holds a 4x4 float matrix whose top three rows act as an affine transform on Point, Line
 * and Polygon values. Matrices combine through the matrix product, and scalar products are built
 * from the scale factories.
 */
namespace UseApp.SourceCsp
{
    public class TMatrix : Point
    {
        public float[,] t = new float[4, 4];

        public TMatrix() { init(); }

        public TMatrix( float D11, float D12, float D13, float D21, float D22, float D23, float D31, float D32, float D33)
        {
            t[0, 0] = D11; t[0, 1] = D12; t[0, 2] = D13;
            t[1, 0] = D21; t[1, 1] = D22; t[1, 2] = D23;
            t[2, 0] = D31; t[2, 1] = D32; t[2, 2] = D33;
        }


        public TMatrix(float D11, float D12, float D13, float D14,
                       float D21, float D22, float D23, float D24,
                       float D31, float D32, float D33, float D34,
                       float D41, float D42, float D43, float D44)
        {
            t[0, 0] = D11; t[0, 1] = D12; t[0, 2] = D13; t[0, 3] = D14;
            t[1, 0] = D21; t[1, 1] = D22; t[1, 2] = D23; t[1, 3] = D24;
            t[2, 0] = D31; t[2, 1] = D32; t[2, 2] = D33; t[2, 3] = D34;
            t[3, 0] = D41; t[3, 1] = D42; t[3, 2] = D43; t[3, 3] = D44;
        }

        /// <summary>
        /// Builds the identity matrix: everything is zeroed first, then the diagonal is set to 1.
        /// </summary>
        void init()
        {

            for (int i = 0; i < 4; ++i)
                for (int j = 0; j < 4; ++j) t[i, j] = 0;
            for (int i = 0; i < 4; ++i) t[i, i] = 1;
        }

        /// <summary>
        /// Column 3 is added as a translation and row 3 is never read. For example, t[0,3]=5 on the
        /// identity maps (1,2,3) to (6,2,3).
        /// </summary>
        public static Point operator *(TMatrix a, Point b)
        {

            return new Point(
        a.t[0, 0] * b.X + a.t[0, 1] * b.Y + a.t[0, 2] * b.Z + a.t[0, 3],
        a.t[1, 0] * b.X + a.t[1, 1] * b.Y + a.t[1, 2] * b.Z + a.t[1, 3],
        a.t[2, 0] * b.X + a.t[2, 1] * b.Y + a.t[2, 2] * b.Z + a.t[2, 3]
                );
        }
        public static Line operator *(TMatrix a, Line b)
        {
            Line c = new Line(b.n);
            for (int i = 0; i < c.n; ++i)
            {
                c.p[i] = a * b.p[i];
            }
            return c;
        }

        /// <summary>
        /// The loop is bounded by c.n, the count the new polygon reports after being built from b.n
        /// - 1.
        /// </summary>
        public static Polygon operator *(TMatrix a, Polygon b)
        {
            Polygon c = new Polygon(b.n - 1);
            for (int i = 0; i < c.n; ++i)
            {
                c.p[i] = a * b.p[i];
            }
            return c;
        }

        public static TMatrix operator *(TMatrix a, TMatrix b)
        {
            TMatrix c = new TMatrix();

            for (int i = 0; i < 4; ++i)
                for (int j = 0; j < 4; ++j)
                {
                    // The reset is needed because new TMatrix() starts as the identity, so its
                    // diagonal would otherwise add 1 to every sum.
                    c.t[i, j] = 0;
                    for (int k = 0; k < 4; ++k)
                        c.t[i, j] += a.t[i, k] * b.t[k, j];
                }
            return c;
        }

        public static TMatrix scale(float scale_x, float scale_y, float scale_z)
        {
            TMatrix a = new TMatrix();
            a.t[0, 0] = scale_x;
            a.t[1, 1] = scale_y;
            a.t[2, 2] = scale_z;
            return a;
        }

        public static TMatrix scale(Point P) { return scale(P.X, P.Y, P.Z); }

        public static TMatrix scale(float S) { return scale(S, S, S); }

        public static TMatrix operator *(TMatrix a, float S)
        {
            // Multiplying on the right scales columns 0 to 2 only, so the translation column stays
            // as it is.
            return a * scale(S);
        }

        public static TMatrix operator *(float S, TMatrix a)
        {
            // Multiplying on the left scales rows 0 to 2, so the translation scales too. With
            // t[0,3]=5 and S=2, the result has 10 where a * S would keep 5.
            return scale(S) * a;
        }

        /// <summary>
        /// The result does not depend on this instance. For d=2 it sets t[2,3]=-2 and t[3,2]=-0.5,
        /// and d=0 gives an infinite entry.
        /// </summary>
        public TMatrix perspect(float d)
        {
            TMatrix a = new TMatrix();
            a.t[2, 3] = -d;
            a.t[3, 2] = -1.0f / d;

            return a;
        }

    }
}
