/*
 * Static math helpers: float comparison, 2D/3D vector conversion and parsing, and a shared
 * xor-shift pseudo-random generator. The generator keeps 32 words of state as a circular buffer.
 * Each Generate call mixes several words, writes two of them and steps the index back by one. The
 * Range overloads and value then scale the newly written word into the requested interval.
 */
using UnityEngine;

public class MathHelper : MonoBehaviour {

  public static float FloatMax = float.MaxValue;
  public static float FloatMin = 1.175494e-38f;

  /// <summary>
  /// A single generator shared by all callers, seeded from the clock when the class is first used.
  /// </summary>
  public static WELLRNG1024a Random = new WELLRNG1024a();

  
  public static bool FloatEqual(float a, float b)
  {
    // float.Epsilon is the smallest positive float, so this is true only for equal values or ones
    // a single subnormal step apart; a difference like 1e-7 compares false.
    return Mathf.Abs(a - b) <= float.Epsilon;

  }





  public static bool IsFloatZero(float a)
  {
    return FloatEqual(a, 0.0f);
  }

  public static Vector2 Vec2FromVec3(Vector3 Vec3)
  {
    Vector2 Vec2 = new Vector2(Vec3.x, Vec3.y);
    return Vec2;
  }


  public static Vector3 Vec3DepthMinusOne(Vector3 vec3)
  {
    return new Vector3(vec3.x, vec3.y, vec3.z - 1);
  }

  public static Vector3 Vec3FromVec2(Vector2 Vec2)
  {
    Vector3 Vec3 = new Vector3(Vec2.x, Vec2.y, 0);
    return Vec3;
  }


  /// <summary>
  /// Expects text like "(1.5, 2)". Parentheses are removed, the rest is split on commas and each
  /// part parsed with the current culture, so " 2" parses despite its leading space. Fewer than two
  /// parts throws; extra parts are ignored.
  /// </summary>
  public static Vector2 Vector2FromString(string vectorString)
  {
    // Remove the parentheses
    vectorString = vectorString.Replace("(", string.Empty);
    vectorString = vectorString.Replace(")", string.Empty);

    // return var
    Vector2 returnVector = Vector2.zero;

    // split the items
    string[] strArray = vectorString.Split(","[0]);

    // assign the values
    returnVector.x = float.Parse(strArray[0]);
    returnVector.y = float.Parse(strArray[1]);
    return returnVector;
  }

  /// <summary>
  /// Works like Vector2FromString but needs three parts, e.g. "(1, 2, 3)" gives x=1, y=2, z=3.
  /// </summary>
  public static Vector3 Vector3FromString(string vectorString)
  {
    // Remove the parentheses
    vectorString = vectorString.Replace("(", string.Empty);
    vectorString = vectorString.Replace(")", string.Empty);

    // return var
    Vector3 returnVector = Vector3.zero;

    // split the items
    string[] strArray = vectorString.Split(","[0]);

    // assign the values
    returnVector.x = float.Parse(strArray[0]);
    returnVector.y = float.Parse(strArray[1]);
    returnVector.z = float.Parse(strArray[2]);
    return returnVector;
  }

  public class WELLRNG1024a
    {
        //FACT的取值为2^(-32)
        const double FACT = 2.3283064365386963e-10;
        const uint M1 = 3;
        const uint M2 = 24;
        const uint M3 = 10;
        const uint R = 32;
        const uint W = 32;

        uint[] STATE;

        /// <summary>
        /// Seeds each word from the clock's tick count truncated to 32 bits plus 100 times its
        /// index, so generators created within the same tick produce identical sequences.
        /// </summary>
        public WELLRNG1024a()
        {
            STATE = new uint[R];
            uint[] Init = new uint[R];
            for (int i = 0; i < R; i++)
            {
                Init[i] = (uint)System.DateTime.Now.Ticks + (uint)i * 100;
            }
            Seed(Init);
        }

        uint state_i;
        uint z0, z1, z2;

        /// <param name="init">对整个STATE数组进行赋值</param> 

        public WELLRNG1024a(uint[] init)
        {
            STATE = new uint[R];
            Seed(init);
        }
        /// <summary>
        /// newV0/VRm1 address the word just before state_i and newV1/V0 the word at state_i,
        /// wrapping with &amp; 31; e.g. state_i = 0 maps newV0 to index 31.
        /// </summary>
        uint newV0
        {
            get
            {
                return STATE[(state_i + R - 1) & 31];
            }
            set
            {
                STATE[(state_i + R - 1) & 31] = value;
            }
        }
        uint newV1
        {
            get
            {
                return STATE[state_i];
            }
            set
            {
                STATE[state_i] = value;
            }
        }
        uint V0
        {
            get
            {
                return STATE[state_i];
            }
        }

        uint VRm1
        {
            get
            {
                return STATE[(state_i + R - 1) & 31];
            }
        }

        uint VM1
        {
            get
            {
                return STATE[(state_i + M1) & 31];
            }
        }

        /// <summary>
        /// 得到一个int数 在0 - max-1之间
        /// </summary>
        /// <param name="max"></param>
        /// <returns></returns>
        public int Range(int max)
        {
            // uint % int is computed as long, so for positive max the result lies in 0..max-1, and
            // max = 0 throws DivideByZeroException.
            return (int)(GenerateUint() % max);
        }

        /// <summary>
        /// 获取一个[0,max]的伪随机浮点数
        /// </summary>
        /// <param name="max"></param>
        /// <returns></returns>
        public float Range(float max)
        {
            return (float)GenerateDouble() * max;
        }

        /// <summary>
        /// 得到一个int数 在min- max-1之间
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public int Range(int min, int max)
        {
            // e.g. min = 5, max = 8, draw 10: 10 % 3 = 1, result 6; max equal to min divides by
            // zero.
            return min + (int)(GenerateUint() % (max - min));
        }

        /// <summary>
        /// 得到一个[min, max]的伪随机浮点数
        /// </summary>
        public float Range(float min, float max)
        {
            return min + (float)GenerateDouble() * (max - min);
        }

        /// <summary>
        /// 对整个STATE数组进行赋值
        /// </summary>
        /// <param name="seed"></param>
        public void Seed(uint[] seed)
        {
            // Needs at least 32 values; it copies the first 32 and restarts the index at 0.
            state_i = 0;
            for (int i = 0; i < R; i++)
            {
                STATE[i] = seed[i];
            }
        }

        uint VM2
        {
            get
            {
                return STATE[(int)(state_i + M2) & 31];
            }
        }

        uint VM3
        {
            get
            {
                return STATE[(int)(state_i + M3) & 31];
            }
        }

        void Generate()
        {
            z0 = VRm1;
            z1 = Identity(V0) ^ MAT0POS(8, VM1);
            z2 = MAT0NEG(-19, VM2) ^ MAT0NEG(-14, VM3);
            newV1 = z1 ^ z2;
            newV0 = MAT0NEG(-11, z0) ^ MAT0NEG(-7, z1) ^ MAT0NEG(-13, z2);
            // Adding 31 mod 32 steps state_i back by one, making the word just written through
            // newV0 the current one that callers read. From state_i = 0, it writes indices 0 and
            // 31 and the result comes from index 31.
            state_i = (state_i + 31) & 31;
        }

        public double GenerateDouble()
        {
            Generate();
            // The largest word, 4294967295, times FACT stays just below 1.
            return STATE[state_i] * FACT; //返回一个【0-1）的随机浮点数
        }

        public float GenerateFloat()
        {
            Generate();
            return (float)(STATE[state_i] * FACT);
        }

        public uint GenerateUint()
        {
            Generate();
            return STATE[state_i];
        }

        static uint Identity(uint v)
        {
            return v;
        }

        static uint MAT0NEG(int t, uint v)
        {
            // t is passed negative, so the word is xored with itself shifted left by -t; MAT0POS
            // shifts right by t.
            return (v ^ (v << -(t)));
        }

        static uint MAT0POS(int t, uint v)
        {
            return (v ^ (v >> t));
        }
        /// <summary>
        /// 得到一个[0, 1)的伪随机浮点数float
        /// </summary>
        public float value
        {
            get
            {
                return GenerateFloat();
            }
        }


    }
}
