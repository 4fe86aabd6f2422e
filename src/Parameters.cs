/*
 * Three generic holders carry a fixed number of typed values, 22, 8 and 6, in public properties P1
 * to Pn whose types follow the type parameters T1 to Tn. Each is filled by its constructor, which
 * copies argument pk into Pk, and the public setters let a caller change any value afterwards. The
 * classes share no state and call nothing, so position is the only rule they keep.
 */
namespace ElreRex
{
    /// <summary>
    /// The 22 values of a call, sent in this order.
    /// </summary>
    public class w<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22>
    {
        public T1 P1 { get; set; }
        public T2 P2 { get; set; }
        public T3 P3 { get; set; }
        public T4 P4 { get; set; }
        public T5 P5 { get; set; }
        public T6 P6 { get; set; }
        public T7 P7 { get; set; }
        public T8 P8 { get; set; }
        public T9 P9 { get; set; }
        public T10 P10 { get; set; }
        public T11 P11 { get; set; }
        public T12 P12 { get; set; }
        public T13 P13 { get; set; }
        public T14 P14 { get; set; }
        public T15 P15 { get; set; }
        public T16 P16 { get; set; }
        public T17 P17 { get; set; }
        public T18 P18 { get; set; }
        public T19 P19 { get; set; }
        public T20 P20 { get; set; }
        public T21 P21 { get; set; }
        public T22 P22 { get; set; }

        /// <summary>
        /// No argument is checked, so null or default values are stored as given.
        /// </summary>
        public w(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8, T9 p9, T10 p10, T11 p11, T12 p12, T13 p13, T14 p14, T15 p15, T16 p16, T17 p17, T18 p18, T19 p19, T20 p20, T21 p21, T22 p22)
        {
            // Each value lands in its slot by position alone, so two arguments of the same type
            // swapped at the call site still compile and end up in each other's properties.
            P1 = p1;
            P2 = p2;
            P3 = p3;
            P4 = p4;
            P5 = p5;
            P6 = p6;
            P7 = p7;
            P8 = p8;
            P9 = p9;
            P10 = p10;
            P11 = p11;
            P12 = p12;
            P13 = p13;
            P14 = p14;
            P15 = p15;
            P16 = p16;
            P17 = p17;
            P18 = p18;
            P19 = p19;
            P20 = p20;
            P21 = p21;
            P22 = p22;
        }
    }

    /// <summary>
    /// The 8 values of a call, sent in this order.
    /// </summary>
    public class y<T1, T2, T3, T4, T5, T6, T7, T8>
    {
        public T1 P1 { get; set; }
        public T2 P2 { get; set; }
        public T3 P3 { get; set; }
        public T4 P4 { get; set; }
        public T5 P5 { get; set; }
        public T6 P6 { get; set; }
        public T7 P7 { get; set; }
        public T8 P8 { get; set; }

        /// <summary>
        /// Same one-to-one copy as the 22-value holder, p1 into P1 through p8 into P8, with no
        /// checks.
        /// </summary>
        public y(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8)
        {
            P1 = p1;
            P2 = p2;
            P3 = p3;
            P4 = p4;
            P5 = p5;
            P6 = p6;
            P7 = p7;
            P8 = p8;
        }
    }

    /// <summary>
    /// The 6 values of a call, sent in this order.
    /// </summary>
    public class ax<T1, T2, T3, T4, T5, T6>
    {
        public T1 P1 { get; set; }
        public T2 P2 { get; set; }
        public T3 P3 { get; set; }
        public T4 P4 { get; set; }
        public T5 P5 { get; set; }
        public T6 P6 { get; set; }

        /// <summary>
        /// Copies p1 to p6 into P1 to P6 by position, and nothing is validated.
        /// </summary>
        public ax(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6)
        {
            P1 = p1;
            P2 = p2;
            P3 = p3;
            P4 = p4;
            P5 = p5;
            P6 = p6;
        }
    }
}
