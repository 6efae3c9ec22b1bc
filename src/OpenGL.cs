/*
 * Declares the Windows OpenGL 1.x, WGL, GDI pixel-format and GLU entry points as P/Invoke imports,
 * along with the enumerant values those calls take, and adds a few helpers built on them. Resize
 * sets the viewport and a fixed depth, culling, clear and perspective state. Ortho and Perspective
 * switch the projection to a 2D overlay and back by pushing and popping the projection matrix
 * stack, so each Ortho call must be matched by one Perspective call. LoadTexture reads an image
 * file through System.Drawing and uploads it as a 2D texture. Every gl call acts on the rendering
 * context current on the calling thread. That context is created with wglCreateContext and made
 * current with wglMakeCurrent, on a device context whose pixel format was first set through
 * ChoosePixelFormat and SetPixelFormat.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;


namespace Demo
{
    /// <summary>
    /// Every member shown is static, so callers use the type as a collection of calls and values,
    /// and no instance state is involved.
    /// </summary>
    public class OpenGL
    {
        #region Definitions

        /// <summary>
        /// These uint fields are OpenGL enumerant values for the uint-typed target, pname,
        /// internalformat, format and type parameters of the texture imports further down, which
        /// take raw uint rather than the enums. GL_BGR_EXT and GL_BGRA_EXT describe pixels stored
        /// blue first, the byte order System.Drawing uses for 24- and 32-bit bitmaps. That is why
        /// LoadTexture pairs GL_BGR_EXT with Format24bppRgb.
        /// </summary>
        public static uint GL_BGR_EXT = (uint)0x80E0;
        public static uint GL_BGRA_EXT = (uint)0x80E1;
        /// <summary>
        /// GL_BYTE through GL_DOUBLE are the component type codes passed as the type argument of
        /// glTexImage2D, glTexSubImage2D and glTexCoordPointer. LoadTexture uses GL_UNSIGNED_BYTE,
        /// which means one byte per colour channel.
        /// </summary>
        public static uint GL_BYTE = (uint)0x1400;
        public static uint GL_UNSIGNED_BYTE = (uint)0x1401;
        public static uint GL_SHORT = (uint)0x1402;
        public static uint GL_UNSIGNED_SHORT = (uint)0x1403;
        public static uint GL_INT = (uint)0x1404;
        public static uint GL_UNSIGNED_INT = (uint)0x1405;
        public static uint GL_FLOAT = (uint)0x1406;
        public static uint GL_2_BYTES = (uint)0x1407;
        public static uint GL_3_BYTES = (uint)0x1408;
        public static uint GL_4_BYTES = (uint)0x1409;
        public static uint GL_DOUBLE = (uint)0x140A;
        /// <summary>
        /// These sized formats go in the internalformat argument of glTexImage1D/2D. They choose
        /// how the driver stores the texels, independently of the format and type that describe the
        /// caller's source data. LoadTexture asks for GL_RGB8.
        /// </summary>
        public static uint GL_ALPHA4 = (uint)0x803B;
        public static uint GL_ALPHA8 = (uint)0x803C;
        public static uint GL_ALPHA12 = (uint)0x803D;
        public static uint GL_ALPHA16 = (uint)0x803E;
        public static uint GL_LUMINANCE4 = (uint)0x803F;
        public static uint GL_LUMINANCE8 = (uint)0x8040;
        public static uint GL_LUMINANCE12 = (uint)0x8041;
        public static uint GL_LUMINANCE16 = (uint)0x8042;
        public static uint GL_LUMINANCE4_ALPHA4 = (uint)0x8043;
        public static uint GL_LUMINANCE6_ALPHA2 = (uint)0x8044;
        public static uint GL_LUMINANCE8_ALPHA8 = (uint)0x8045;
        public static uint GL_LUMINANCE12_ALPHA4 = (uint)0x8046;
        public static uint GL_LUMINANCE12_ALPHA12 = (uint)0x8047;
        public static uint GL_LUMINANCE16_ALPHA16 = (uint)0x8048;
        public static uint GL_INTENSITY = (uint)0x8049;
        public static uint GL_INTENSITY4 = (uint)0x804A;
        public static uint GL_INTENSITY8 = (uint)0x804B;
        public static uint GL_INTENSITY12 = (uint)0x804C;
        public static uint GL_INTENSITY16 = (uint)0x804D;
        public static uint GL_R3_G3_B2 = (uint)0x2A10;
        public static uint GL_RGB4 = (uint)0x804F;
        public static uint GL_RGB5 = (uint)0x8050;
        public static uint GL_RGB8 = (uint)0x8051;
        public static uint GL_RGB10 = (uint)0x8052;
        public static uint GL_RGB12 = (uint)0x8053;
        public static uint GL_RGB16 = (uint)0x8054;
        public static uint GL_RGBA2 = (uint)0x8055;
        public static uint GL_RGBA4 = (uint)0x8056;
        public static uint GL_RGB5_A1 = (uint)0x8057;
        public static uint GL_RGBA8 = (uint)0x8058;
        public static uint GL_RGB10_A2 = (uint)0x8059;
        public static uint GL_RGBA12 = (uint)0x805A;
        public static uint GL_RGBA16 = (uint)0x805B;
        public static uint GL_TEXTURE_RED_SIZE = (uint)0x805C;
        public static uint GL_TEXTURE_GREEN_SIZE = (uint)0x805D;
        public static uint GL_TEXTURE_BLUE_SIZE = (uint)0x805E;
        public static uint GL_TEXTURE_ALPHA_SIZE = (uint)0x805F;
        public static uint GL_TEXTURE_LUMINANCE_SIZE = (uint)0x8060;
        public static uint GL_TEXTURE_INTENSITY_SIZE = (uint)0x8061;
        /// <summary>
        /// Passed as the target of glTexImage1D/2D, a proxy target asks whether a texture of that
        /// size and format could be created, without allocating one.
        /// </summary>
        public static uint GL_PROXY_TEXTURE_1D = (uint)0x8063;
        public static uint GL_PROXY_TEXTURE_2D = (uint)0x8064;
        /// <summary>
        /// GL_NEAREST and GL_LINEAR are the param values for the two filter pnames that follow.
        /// LoadTexture sets both filters to GL_LINEAR.
        /// </summary>
        public static uint GL_NEAREST = (uint)0x2600;
        public static uint GL_LINEAR = (uint)0x2601;
        public static uint GL_TEXTURE_MAG_FILTER = (uint)0x2800;
        public static uint GL_TEXTURE_MIN_FILTER = (uint)0x2801;
        /// <summary>
        /// The wrap pnames select how s and t coordinates outside 0..1 are handled, and they are
        /// set through glTexParameteri like the filters.
        /// </summary>
        public static uint GL_TEXTURE_WRAP_S = (uint)0x2802;
        public static uint GL_TEXTURE_WRAP_T = (uint)0x2803;
        /// <summary>
        /// From here on, many uint fields repeat the value of the same-named GetTarget member
        /// below; for example, GL_DEPTH_TEST and GetTarget.DEPTH_TEST are both 0x0B71. The uint
        /// form fits the uint-typed imports, and the enum form fits glEnable, glDisable and glHint.
        /// </summary>
        public static uint GL_CURRENT_COLOR = (uint)0x0B00;
        public static uint GL_CURRENT_INDEX = (uint)0x0B01;
        public static uint GL_CURRENT_NORMAL = (uint)0x0B02;
        public static uint GL_CURRENT_TEXTURE_COORDS = (uint)0x0B03;
        public static uint GL_CURRENT_RASTER_COLOR = (uint)0x0B04;
        public static uint GL_CURRENT_RASTER_INDEX = (uint)0x0B05;
        public static uint GL_CURRENT_RASTER_TEXTURE_COORDS = (uint)0x0B06;
        public static uint GL_CURRENT_RASTER_POSITION = (uint)0x0B07;
        public static uint GL_CURRENT_RASTER_POSITION_VALID = (uint)0x0B08;
        public static uint GL_CURRENT_RASTER_DISTANCE = (uint)0x0B09;
        public static uint GL_POINT_SMOOTH = (uint)0x0B10;
        public static uint GL_POINT_SIZE = (uint)0x0B11;
        public static uint GL_POINT_SIZE_RANGE = (uint)0x0B12;
        public static uint GL_POINT_SIZE_GRANULARITY = (uint)0x0B13;
        public static uint GL_LINE_SMOOTH = (uint)0x0B20;
        public static uint GL_LINE_WIDTH = (uint)0x0B21;
        public static uint GL_LINE_WIDTH_RANGE = (uint)0x0B22;
        public static uint GL_LINE_WIDTH_GRANULARITY = (uint)0x0B23;
        public static uint GL_LINE_STIPPLE = (uint)0x0B24;
        public static uint GL_LINE_STIPPLE_PATTERN = (uint)0x0B25;
        public static uint GL_LINE_STIPPLE_REPEAT = (uint)0x0B26;
        public static uint GL_LIST_MODE = (uint)0x0B30;
        public static uint GL_MAX_LIST_NESTING = (uint)0x0B31;
        public static uint GL_LIST_BASE = (uint)0x0B32;
        public static uint GL_LIST_INDEX = (uint)0x0B33;
        public static uint GL_POLYGON_MODE = (uint)0x0B40;
        public static uint GL_POLYGON_SMOOTH = (uint)0x0B41;
        public static uint GL_POLYGON_STIPPLE = (uint)0x0B42;
        public static uint GL_EDGE_FLAG = (uint)0x0B43;
        public static uint GL_CULL_FACE = (uint)0x0B44;
        public static uint GL_CULL_FACE_MODE = (uint)0x0B45;
        public static uint GL_FRONT_FACE = (uint)0x0B46;
        public static uint GL_LIGHTING = (uint)0x0B50;
        public static uint GL_LIGHT_MODEL_LOCAL_VIEWER = (uint)0x0B51;
        public static uint GL_LIGHT_MODEL_TWO_SIDE = (uint)0x0B52;
        public static uint GL_LIGHT_MODEL_AMBIENT = (uint)0x0B53;
        public static uint GL_SHADE_MODEL = (uint)0x0B54;
        public static uint GL_COLOR_MATERIAL_FACE = (uint)0x0B55;
        public static uint GL_COLOR_MATERIAL_PARAMETER = (uint)0x0B56;
        public static uint GL_COLOR_MATERIAL = (uint)0x0B57;
        public static uint GL_FOG = (uint)0x0B60;
        public static uint GL_FOG_INDEX = (uint)0x0B61;
        public static uint GL_FOG_DENSITY = (uint)0x0B62;
        public static uint GL_FOG_START = (uint)0x0B63;
        public static uint GL_FOG_END = (uint)0x0B64;
        public static uint GL_FOG_MODE = (uint)0x0B65;
        public static uint GL_FOG_COLOR = (uint)0x0B66;
        public static uint GL_DEPTH_RANGE = (uint)0x0B70;
        public static uint GL_DEPTH_TEST = (uint)0x0B71;
        public static uint GL_DEPTH_WRITEMASK = (uint)0x0B72;
        public static uint GL_DEPTH_CLEAR_VALUE = (uint)0x0B73;
        public static uint GL_DEPTH_FUNC = (uint)0x0B74;
        public static uint GL_ACCUM_CLEAR_VALUE = (uint)0x0B80;
        public static uint GL_STENCIL_TEST = (uint)0x0B90;
        public static uint GL_STENCIL_CLEAR_VALUE = (uint)0x0B91;
        public static uint GL_STENCIL_FUNC = (uint)0x0B92;
        public static uint GL_STENCIL_VALUE_MASK = (uint)0x0B93;
        public static uint GL_STENCIL_FAIL = (uint)0x0B94;
        public static uint GL_STENCIL_PASS_DEPTH_FAIL = (uint)0x0B95;
        public static uint GL_STENCIL_PASS_DEPTH_PASS = (uint)0x0B96;
        public static uint GL_STENCIL_REF = (uint)0x0B97;
        public static uint GL_STENCIL_WRITEMASK = (uint)0x0B98;
        public static uint GL_MATRIX_MODE = (uint)0x0BA0;
        public static uint GL_NORMALIZE = (uint)0x0BA1;
        public static uint GL_VIEWPORT = (uint)0x0BA2;
        public static uint GL_MODELVIEW_STACK_DEPTH = (uint)0x0BA3;
        public static uint GL_PROJECTION_STACK_DEPTH = (uint)0x0BA4;
        public static uint GL_TEXTURE_STACK_DEPTH = (uint)0x0BA5;
        public static uint GL_MODELVIEW_MATRIX = (uint)0x0BA6;
        public static uint GL_PROJECTION_MATRIX = (uint)0x0BA7;
        public static uint GL_TEXTURE_MATRIX = (uint)0x0BA8;
        public static uint GL_ATTRIB_STACK_DEPTH = (uint)0x0BB0;
        public static uint GL_CLIENT_ATTRIB_STACK_DEPTH = (uint)0x0BB1;
        public static uint GL_ALPHA_TEST = (uint)0x0BC0;
        public static uint GL_ALPHA_TEST_FUNC = (uint)0x0BC1;
        public static uint GL_ALPHA_TEST_REF = (uint)0x0BC2;
        public static uint GL_DITHER = (uint)0x0BD0;
        public static uint GL_BLEND_DST = (uint)0x0BE0;
        public static uint GL_BLEND_SRC = (uint)0x0BE1;
        public static uint GL_BLEND = (uint)0x0BE2;
        public static uint GL_LOGIC_OP_MODE = (uint)0x0BF0;
        public static uint GL_INDEX_LOGIC_OP = (uint)0x0BF1;
        public static uint GL_COLOR_LOGIC_OP = (uint)0x0BF2;
        public static uint GL_AUX_BUFFERS = (uint)0x0C00;
        public static uint GL_DRAW_BUFFER = (uint)0x0C01;
        public static uint GL_READ_BUFFER = (uint)0x0C02;
        public static uint GL_SCISSOR_BOX = (uint)0x0C10;
        public static uint GL_SCISSOR_TEST = (uint)0x0C11;
        public static uint GL_INDEX_CLEAR_VALUE = (uint)0x0C20;
        public static uint GL_INDEX_WRITEMASK = (uint)0x0C21;
        public static uint GL_COLOR_CLEAR_VALUE = (uint)0x0C22;
        public static uint GL_COLOR_WRITEMASK = (uint)0x0C23;
        public static uint GL_INDEX_MODE = (uint)0x0C30;
        public static uint GL_RGBA_MODE = (uint)0x0C31;
        public static uint GL_DOUBLEBUFFER = (uint)0x0C32;
        public static uint GL_STEREO = (uint)0x0C33;
        public static uint GL_RENDER_MODE = (uint)0x0C40;
        public static uint GL_PERSPECTIVE_CORRECTION_HINT = (uint)0x0C50;
        public static uint GL_POINT_SMOOTH_HINT = (uint)0x0C51;
        public static uint GL_LINE_SMOOTH_HINT = (uint)0x0C52;
        public static uint GL_POLYGON_SMOOTH_HINT = (uint)0x0C53;
        public static uint GL_FOG_HINT = (uint)0x0C54;
        public static uint GL_TEXTURE_GEN_S = (uint)0x0C60;
        public static uint GL_TEXTURE_GEN_T = (uint)0x0C61;
        public static uint GL_TEXTURE_GEN_R = (uint)0x0C62;
        public static uint GL_TEXTURE_GEN_Q = (uint)0x0C63;
        public static uint GL_PIXEL_MAP_I_TO_I = (uint)0x0C70;
        public static uint GL_PIXEL_MAP_S_TO_S = (uint)0x0C71;
        public static uint GL_PIXEL_MAP_I_TO_R = (uint)0x0C72;
        public static uint GL_PIXEL_MAP_I_TO_G = (uint)0x0C73;
        public static uint GL_PIXEL_MAP_I_TO_B = (uint)0x0C74;
        public static uint GL_PIXEL_MAP_I_TO_A = (uint)0x0C75;
        public static uint GL_PIXEL_MAP_R_TO_R = (uint)0x0C76;
        public static uint GL_PIXEL_MAP_G_TO_G = (uint)0x0C77;
        public static uint GL_PIXEL_MAP_B_TO_B = (uint)0x0C78;
        public static uint GL_PIXEL_MAP_A_TO_A = (uint)0x0C79;
        public static uint GL_PIXEL_MAP_I_TO_I_SIZE = (uint)0x0CB0;
        public static uint GL_PIXEL_MAP_S_TO_S_SIZE = (uint)0x0CB1;
        public static uint GL_PIXEL_MAP_I_TO_R_SIZE = (uint)0x0CB2;
        public static uint GL_PIXEL_MAP_I_TO_G_SIZE = (uint)0x0CB3;
        public static uint GL_PIXEL_MAP_I_TO_B_SIZE = (uint)0x0CB4;
        public static uint GL_PIXEL_MAP_I_TO_A_SIZE = (uint)0x0CB5;
        public static uint GL_PIXEL_MAP_R_TO_R_SIZE = (uint)0x0CB6;
        public static uint GL_PIXEL_MAP_G_TO_G_SIZE = (uint)0x0CB7;
        public static uint GL_PIXEL_MAP_B_TO_B_SIZE = (uint)0x0CB8;
        public static uint GL_PIXEL_MAP_A_TO_A_SIZE = (uint)0x0CB9;
        public static uint GL_UNPACK_SWAP_BYTES = (uint)0x0CF0;
        public static uint GL_UNPACK_LSB_FIRST = (uint)0x0CF1;
        public static uint GL_UNPACK_ROW_LENGTH = (uint)0x0CF2;
        public static uint GL_UNPACK_SKIP_ROWS = (uint)0x0CF3;
        public static uint GL_UNPACK_SKIP_PIXELS = (uint)0x0CF4;
        public static uint GL_UNPACK_ALIGNMENT = (uint)0x0CF5;
        public static uint GL_PACK_SWAP_BYTES = (uint)0x0D00;
        public static uint GL_PACK_LSB_FIRST = (uint)0x0D01;
        public static uint GL_PACK_ROW_LENGTH = (uint)0x0D02;
        public static uint GL_PACK_SKIP_ROWS = (uint)0x0D03;
        public static uint GL_PACK_SKIP_PIXELS = (uint)0x0D04;
        public static uint GL_PACK_ALIGNMENT = (uint)0x0D05;
        public static uint GL_MAP_COLOR = (uint)0x0D10;
        public static uint GL_MAP_STENCIL = (uint)0x0D11;
        public static uint GL_INDEX_SHIFT = (uint)0x0D12;
        public static uint GL_INDEX_OFFSET = (uint)0x0D13;
        public static uint GL_RED_SCALE = (uint)0x0D14;
        public static uint GL_RED_BIAS = (uint)0x0D15;
        public static uint GL_ZOOM_X = (uint)0x0D16;
        public static uint GL_ZOOM_Y = (uint)0x0D17;
        public static uint GL_GREEN_SCALE = (uint)0x0D18;
        public static uint GL_GREEN_BIAS = (uint)0x0D19;
        public static uint GL_BLUE_SCALE = (uint)0x0D1A;
        public static uint GL_BLUE_BIAS = (uint)0x0D1B;
        public static uint GL_ALPHA_SCALE = (uint)0x0D1C;
        public static uint GL_ALPHA_BIAS = (uint)0x0D1D;
        public static uint GL_DEPTH_SCALE = (uint)0x0D1E;
        public static uint GL_DEPTH_BIAS = (uint)0x0D1F;
        public static uint GL_MAX_EVAL_ORDER = (uint)0x0D30;
        public static uint GL_MAX_LIGHTS = (uint)0x0D31;
        public static uint GL_MAX_CLIP_PLANES = (uint)0x0D32;
        public static uint GL_MAX_TEXTURE_SIZE = (uint)0x0D33;
        public static uint GL_MAX_PIXEL_MAP_TABLE = (uint)0x0D34;
        public static uint GL_MAX_ATTRIB_STACK_DEPTH = (uint)0x0D35;
        public static uint GL_MAX_MODELVIEW_STACK_DEPTH = (uint)0x0D36;
        public static uint GL_MAX_NAME_STACK_DEPTH = (uint)0x0D37;
        public static uint GL_MAX_PROJECTION_STACK_DEPTH = (uint)0x0D38;
        public static uint GL_MAX_TEXTURE_STACK_DEPTH = (uint)0x0D39;
        public static uint GL_MAX_VIEWPORT_DIMS = (uint)0x0D3A;
        public static uint GL_MAX_CLIENT_ATTRIB_STACK_DEPTH = (uint)0x0D3B;
        public static uint GL_SUBPIXEL_BITS = (uint)0x0D50;
        public static uint GL_INDEX_BITS = (uint)0x0D51;
        public static uint GL_RED_BITS = (uint)0x0D52;
        public static uint GL_GREEN_BITS = (uint)0x0D53;
        public static uint GL_BLUE_BITS = (uint)0x0D54;
        public static uint GL_ALPHA_BITS = (uint)0x0D55;
        public static uint GL_DEPTH_BITS = (uint)0x0D56;
        public static uint GL_STENCIL_BITS = (uint)0x0D57;
        public static uint GL_ACCUM_RED_BITS = (uint)0x0D58;
        public static uint GL_ACCUM_GREEN_BITS = (uint)0x0D59;
        public static uint GL_ACCUM_BLUE_BITS = (uint)0x0D5A;
        public static uint GL_ACCUM_ALPHA_BITS = (uint)0x0D5B;
        public static uint GL_NAME_STACK_DEPTH = (uint)0x0D70;
        public static uint GL_AUTO_NORMAL = (uint)0x0D80;
        public static uint GL_MAP1_COLOR_4 = (uint)0x0D90;
        public static uint GL_MAP1_INDEX = (uint)0x0D91;
        public static uint GL_MAP1_NORMAL = (uint)0x0D92;
        public static uint GL_MAP1_TEXTURE_COORD_1 = (uint)0x0D93;
        public static uint GL_MAP1_TEXTURE_COORD_2 = (uint)0x0D94;
        public static uint GL_MAP1_TEXTURE_COORD_3 = (uint)0x0D95;
        public static uint GL_MAP1_TEXTURE_COORD_4 = (uint)0x0D96;
        public static uint GL_MAP1_VERTEX_3 = (uint)0x0D97;
        public static uint GL_MAP1_VERTEX_4 = (uint)0x0D98;
        public static uint GL_MAP2_COLOR_4 = (uint)0x0DB0;
        public static uint GL_MAP2_INDEX = (uint)0x0DB1;
        public static uint GL_MAP2_NORMAL = (uint)0x0DB2;
        public static uint GL_MAP2_TEXTURE_COORD_1 = (uint)0x0DB3;
        public static uint GL_MAP2_TEXTURE_COORD_2 = (uint)0x0DB4;
        public static uint GL_MAP2_TEXTURE_COORD_3 = (uint)0x0DB5;
        public static uint GL_MAP2_TEXTURE_COORD_4 = (uint)0x0DB6;
        public static uint GL_MAP2_VERTEX_3 = (uint)0x0DB7;
        public static uint GL_MAP2_VERTEX_4 = (uint)0x0DB8;
        public static uint GL_MAP1_GRID_DOMAIN = (uint)0x0DD0;
        public static uint GL_MAP1_GRID_SEGMENTS = (uint)0x0DD1;
        public static uint GL_MAP2_GRID_DOMAIN = (uint)0x0DD2;
        public static uint GL_MAP2_GRID_SEGMENTS = (uint)0x0DD3;
        public static uint GL_TEXTURE_1D = (uint)0x0DE0;
        public static uint GL_TEXTURE_2D = (uint)0x0DE1;
        public static uint GL_FEEDBACK_BUFFER_POINTER = (uint)0x0DF0;
        public static uint GL_FEEDBACK_BUFFER_SIZE = (uint)0x0DF1;
        public static uint GL_FEEDBACK_BUFFER_TYPE = (uint)0x0DF2;
        public static uint GL_SELECTION_BUFFER_POINTER = (uint)0x0DF3;
        public static uint GL_SELECTION_BUFFER_SIZE = (uint)0x0DF4;
        /// <summary>
        /// GL_FRONT_AND_BACK and GL_FILL are the face and mode arguments for glPolygonMode, which
        /// takes plain uint. GL_FRONT_AND_BACK has the same value as CullFaceMode.FRONT_AND_BACK.
        /// </summary>
        public static uint GL_FRONT_AND_BACK = (uint)0x0408;
        public static uint GL_FILL = (uint)0x1B02;

        #region AttribMask enum


        /// <summary>
        /// Single-bit masks that are combined with | for glClear. Resize passes COLOR_BUFFER_BIT |
        /// DEPTH_BUFFER_BIT, which is 0x4000 | 0x100 = 0x4100. The enum has no [Flags] attribute,
        /// so ToString prints a combined value as a plain number.
        /// </summary>
        public enum AttribMask: int
        {
            ACCUM_BUFFER_BIT = 0x00000200,

            /// <summary>
            /// 0xFFFFF sets the low 20 bits, which is exactly the OR of the 20 single-bit members
            /// listed in this enum.
            /// </summary>
            ALL_ATTRIB_BITS = unchecked((int)0x000FFFFF),
            COLOR_BUFFER_BIT = 0x00004000,

            CURRENT_BIT = 0x00000001,

            DEPTH_BUFFER_BIT = 0x00000100,

            ENABLE_BIT = 0x00002000,

            EVAL_BIT = 0x00010000,

            FOG_BIT = 0x00000080,

            HINT_BIT = 0x00008000,

            LIGHTING_BIT = 0x00000040,

            LINE_BIT = 0x00000004,

            LIST_BIT = 0x00020000,

            PIXEL_MODE_BIT = 0x00000020,

            POINT_BIT = 0x00000002,

            POLYGON_BIT = 0x00000008,

            POLYGON_STIPPLE_BIT = 0x00000010,

            SCISSOR_BIT = 0x00080000,

            STENCIL_BUFFER_BIT = 0x00000400,

            TEXTURE_BIT = 0x00040000,

            TRANSFORM_BIT = 0x00001000,

            VIEWPORT_BIT = 0x00000800
        }

        #endregion

        #region BeginMode enum


        /// <summary>
        /// The primitive passed to glBegin decides how the vertices issued before the matching
        /// glEnd are grouped. TRIANGLES takes each three vertices as one triangle, so six vertices
        /// give two triangles. TRIANGLE_STRIP forms a triangle from each new vertex and the two
        /// before it, so the same six vertices give four.
        /// </summary>
        public enum BeginMode: int
        {
            LINE_LOOP = 0x0002,

            LINE_STRIP = 0x0003,

            LINES = 0x0001,

            POINTS = 0x0000,

            POLYGON = 0x0009,

            QUAD_STRIP = 0x0008,

            QUADS = 0x0007,

            TRIANGLE_FAN = 0x0006,

            TRIANGLE_STRIP = 0x0005,

            TRIANGLES = 0x0004
        }

        #endregion

        #region BlendingFactor enum


        /// <summary>
        /// glBlendFunc multiplies the incoming (source) colour and the stored (destination) colour
        /// by these factors and adds the results. With SRC_ALPHA and ONE_MINUS_SRC_ALPHA and a
        /// source alpha of 0.25, the stored result is 0.25·src + 0.75·dst. Blending only acts while
        /// GetTarget.BLEND is enabled.
        /// </summary>
        public enum BlendingFactor: int
        {
            DST_ALPHA = 0x0304,

            DST_COLOR = 0x0306,

            ONE = 1,

            ONE_MINUS_DST_ALPHA = 0x0305,

            ONE_MINUS_DST_COLOR = 0x0307,

            ONE_MINUS_SRC_ALPHA = 0x0303,

            ONE_MINUS_SRC_COLOR = 0x0301,

            SRC_ALPHA = 0x0302,

            SRC_ALPHA_SATURATE = 0x0308,

            SRC_COLOR = 0x0300,

            ZERO = 0
        }

        #endregion

        #region ClientArrayType enum


        /// <summary>
        /// Arrays switched on through glEnableClientState are read at draw time from the pointer
        /// set by the matching pointer call, such as glTexCoordPointer for TEXTURE_COORD_ARRAY.
        /// </summary>
        public enum ClientArrayType: int
        {
            COLOR_ARRAY = 0x8076,

            EDGE_FLAG_ARRAY = 0x8079,

            INDEX_ARRAY = 0x8077,

            NORMAL_ARRAY = 0x8075,

            TEXTURE_COORD_ARRAY = 0x8078,

            VERTEX_ARRAY = 0x8074
        }

        #endregion

        #region CullFaceMode enum


        /// <summary>
        /// glCullFace uses these values to pick the faces to discard. Which face counts as front is
        /// set by glFrontFace, and nothing is culled unless CULL_FACE is enabled, as Resize does.
        /// </summary>
        public enum CullFaceMode: int
        {
            BACK = 0x0405,

            FRONT = 0x0404,

            FRONT_AND_BACK = 0x0408
        }

        #endregion

        #region FrontFaceDirection enum


        /// <summary>
        /// CCW makes a polygon whose vertices appear counter-clockwise on screen front-facing. With
        /// Resize's CCW plus BACK culling, a triangle that appears clockwise is discarded.
        /// </summary>
        public enum FrontFaceDirection: int
        {
            CW = 0x0900,

            CCW = 0x0901
        }

        #endregion

        #region Function enum


        /// <summary>
        /// These are comparison functions for glDepthFunc. LEQUAL, which Resize uses, passes a
        /// fragment whose depth is less than or equal to the stored one. A second pass drawn at
        /// exactly the same depth therefore still shows, where LESS would reject it.
        /// </summary>
        public enum Function: int
        {
            ALWAYS = 0x0207,

            EQUAL = 0x0202,

            GEQUAL = 0x0206,

            GREATER = 0x0204,

            LEQUAL = 0x0203,

            LESS = 0x0201,

            NEVER = 0x0200,

            NOTEQUAL = 0x0205
        }

        #endregion

        #region GetTarget enum


        /// <summary>
        /// This is the typed parameter of glEnable, glDisable and glHint. It mixes capabilities
        /// such as DEPTH_TEST, CULL_FACE, TEXTURE_2D and BLEND with the *_HINT targets and with
        /// query names. Passing a value that does not fit the call is reported by the native side
        /// as a GL error code, not as a managed exception.
        /// </summary>
        public enum GetTarget: int
        {
            ACCUM_ALPHA_BITS = 0x0D5B,

            ACCUM_BLUE_BITS = 0x0D5A,

            ACCUM_CLEAR_VALUE = 0x0B80,

            ACCUM_GREEN_BITS = 0x0D59,

            ACCUM_RED_BITS = 0x0D58,

            ALPHA_BIAS = 0x0D1D,

            ALPHA_BITS = 0x0D55,

            ALPHA_SCALE = 0x0D1C,

            ALPHA_TEST = 0x0BC0,

            ALPHA_TEST_FUNC = 0x0BC1,

            ALPHA_TEST_REF = 0x0BC2,

            ATTRIB_STACK_DEPTH = 0x0BB0,

            AUTO_NORMAL = 0x0D80,

            AUX_BUFFERS = 0x0C00,

            BLEND = 0x0BE2,

            BLEND_DST = 0x0BE0,

            BLEND_SRC = 0x0BE1,

            BLUE_BIAS = 0x0D1B,

            BLUE_BITS = 0x0D54,

            BLUE_SCALE = 0x0D1A,

            CLIENT_ATTRIB_STACK_DEPTH = 0x0BB1,

            COLOR_CLEAR_VALUE = 0x0C22,

            COLOR_LOGIC_OP = 0x0BF2,

            COLOR_MATERIAL = 0x0B57,

            COLOR_MATERIAL_FACE = 0x0B55,

            COLOR_MATERIAL_PARAMETER = 0x0B56,

            COLOR_WRITEMASK = 0x0C23,

            CULL_FACE = 0x0B44,

            CULL_FACE_MODE = 0x0B45,

            CURRENT_COLOR = 0x0B00,

            CURRENT_INDEX = 0x0B01,

            CURRENT_NORMAL = 0x0B02,

            CURRENT_RASTER_COLOR = 0x0B04,

            CURRENT_RASTER_DISTANCE = 0x0B09,

            CURRENT_RASTER_INDEX = 0x0B05,

            CURRENT_RASTER_POSITION = 0x0B07,

            CURRENT_RASTER_POSITION_VALID = 0x0B08,

            CURRENT_RASTER_TEXTURE_COORDS = 0x0B06,

            CURRENT_TEXTURE_COORDS = 0x0B03,

            DEPTH_BIAS = 0x0D1F,

            DEPTH_BITS = 0x0D56,

            DEPTH_CLEAR_VALUE = 0x0B73,

            DEPTH_FUNC = 0x0B74,

            DEPTH_RANGE = 0x0B70,

            DEPTH_SCALE = 0x0D1E,

            DEPTH_TEST = 0x0B71,

            DEPTH_WRITEMASK = 0x0B72,

            DITHER = 0x0BD0,

            DOUBLEBUFFER = 0x0C32,

            DRAW_BUFFER = 0x0C01,

            EDGE_FLAG = 0x0B43,

            FEEDBACK_BUFFER_POINTER = 0x0DF0,

            FEEDBACK_BUFFER_SIZE = 0x0DF1,

            FEEDBACK_BUFFER_TYPE = 0x0DF2,

            FOG = 0x0B60,

            FOG_COLOR = 0x0B66,

            FOG_DENSITY = 0x0B62,

            FOG_END = 0x0B64,

            FOG_HINT = 0x0C54,

            FOG_INDEX = 0x0B61,

            FOG_MODE = 0x0B65,

            FOG_START = 0x0B63,

            FRONT_FACE = 0x0B46,

            GREEN_BIAS = 0x0D19,

            GREEN_BITS = 0x0D53,

            GREEN_SCALE = 0x0D18,

            INDEX_BITS = 0x0D51,

            INDEX_CLEAR_VALUE = 0x0C20,

            INDEX_LOGIC_OP = 0x0BF1,

            INDEX_MODE = 0x0C30,

            INDEX_OFFSET = 0x0D13,

            INDEX_SHIFT = 0x0D12,

            INDEX_WRITEMASK = 0x0C21,

            LIGHT_MODEL_AMBIENT = 0x0B53,

            LIGHT_MODEL_LOCAL_VIEWER = 0x0B51,

            LIGHT_MODEL_TWO_SIDE = 0x0B52,

            /// <summary>
            /// Further lights are reached by adding an index to LIGHT0; for example,
            /// (GetTarget)((int)GetTarget.LIGHT0 + 2) is the third light. The count available is
            /// read through MAX_LIGHTS.
            /// </summary>
            LIGHT0 = 0x4000,

            LIGHTING = 0x0B50,

            LINE_SMOOTH = 0x0B20,

            LINE_SMOOTH_HINT = 0x0C52,

            LINE_STIPPLE = 0x0B24,

            LINE_STIPPLE_PATTERN = 0x0B25,

            LINE_STIPPLE_REPEAT = 0x0B26,

            LINE_WIDTH = 0x0B21,

            LINE_WIDTH_GRANULARITY = 0x0B23,

            LINE_WIDTH_RANGE = 0x0B22,

            LIST_BASE = 0x0B32,

            LIST_INDEX = 0x0B33,

            LIST_MODE = 0x0B30,

            LOGIC_OP_MODE = 0x0BF0,

            MAP_COLOR = 0x0D10,

            MAP_STENCIL = 0x0D11,

            MAP1_COLOR_4 = 0x0D90,

            MAP1_GRID_DOMAIN = 0x0DD0,

            MAP1_GRID_SEGMENTS = 0x0DD1,

            MAP1_INDEX = 0x0D91,

            MAP1_NORMAL = 0x0D92,

            MAP1_TEXTURE_COORD_1 = 0x0D93,

            MAP1_TEXTURE_COORD_2 = 0x0D94,

            MAP1_TEXTURE_COORD_3 = 0x0D95,

            MAP1_TEXTURE_COORD_4 = 0x0D96,

            MAP1_VERTEX_3 = 0x0D97,

            MAP1_VERTEX_4 = 0x0D98,

            MAP2_COLOR_4 = 0x0DB0,

            MAP2_GRID_DOMAIN = 0x0DD2,

            MAP2_GRID_SEGMENTS = 0x0DD3,

            MAP2_INDEX = 0x0DB1,

            MAP2_NORMAL = 0x0DB2,

            MAP2_TEXTURE_COORD_1 = 0x0DB3,

            MAP2_TEXTURE_COORD_2 = 0x0DB4,

            MAP2_TEXTURE_COORD_3 = 0x0DB5,

            MAP2_TEXTURE_COORD_4 = 0x0DB6,

            MAP2_VERTEX_3 = 0x0DB7,

            MAP2_VERTEX_4 = 0x0DB8,

            MATRIX_MODE = 0x0BA0,

            MAX_ATTRIB_STACK_DEPTH = 0x0D35,

            MAX_CLIENT_ATTRIB_STACK_DEPTH = 0x0D3B,

            MAX_CLIP_PLANES = 0x0D32,

            MAX_EVAL_ORDER = 0x0D30,

            MAX_LIGHTS = 0x0D31,

            MAX_LIST_NESTING = 0x0B31,

            MAX_MODELVIEW_STACK_DEPTH = 0x0D36,

            MAX_NAME_STACK_DEPTH = 0x0D37,

            MAX_PIXEL_MAP_TABLE = 0x0D34,

            MAX_PROJECTION_STACK_DEPTH = 0x0D38,

            MAX_TEXTURE_SIZE = 0x0D33,

            MAX_TEXTURE_STACK_DEPTH = 0x0D39,

            MAX_VIEWPORT_DIMS = 0x0D3A,

            MODELVIEW_MATRIX = 0x0BA6,

            MODELVIEW_STACK_DEPTH = 0x0BA3,

            NAME_STACK_DEPTH = 0x0D70,

            NORMALIZE = 0x0BA1,

            PACK_ALIGNMENT = 0x0D05,

            PACK_LSB_FIRST = 0x0D01,

            PACK_ROW_LENGTH = 0x0D02,

            PACK_SKIP_PIXELS = 0x0D04,

            PACK_SKIP_ROWS = 0x0D03,

            PACK_SWAP_BYTES = 0x0D00,

            PERSPECTIVE_CORRECTION_HINT = 0x0C50,

            PIXEL_MAP_A_TO_A = 0x0C79,

            PIXEL_MAP_A_TO_A_SIZE = 0x0CB9,

            PIXEL_MAP_B_TO_B = 0x0C78,

            PIXEL_MAP_B_TO_B_SIZE = 0x0CB8,

            PIXEL_MAP_G_TO_G = 0x0C77,

            PIXEL_MAP_G_TO_G_SIZE = 0x0CB7,

            PIXEL_MAP_I_TO_A = 0x0C75,

            PIXEL_MAP_I_TO_A_SIZE = 0x0CB5,

            PIXEL_MAP_I_TO_B = 0x0C74,

            PIXEL_MAP_I_TO_B_SIZE = 0x0CB4,

            PIXEL_MAP_I_TO_G = 0x0C73,

            PIXEL_MAP_I_TO_G_SIZE = 0x0CB3,

            PIXEL_MAP_I_TO_I = 0x0C70,

            PIXEL_MAP_I_TO_I_SIZE = 0x0CB0,

            PIXEL_MAP_I_TO_R = 0x0C72,

            PIXEL_MAP_I_TO_R_SIZE = 0x0CB2,

            PIXEL_MAP_R_TO_R = 0x0C76,

            PIXEL_MAP_R_TO_R_SIZE = 0x0CB6,

            PIXEL_MAP_S_TO_S = 0x0C71,

            PIXEL_MAP_S_TO_S_SIZE = 0x0CB1,

            POINT_SIZE = 0x0B11,

            POINT_SIZE_GRANULARITY = 0x0B13,

            POINT_SIZE_RANGE = 0x0B12,

            POINT_SMOOTH = 0x0B10,

            POINT_SMOOTH_HINT = 0x0C51,

            POLYGON_MODE = 0x0B40,

            POLYGON_SMOOTH = 0x0B41,

            POLYGON_SMOOTH_HINT = 0x0C53,

            POLYGON_STIPPLE = 0x0B42,

            PROJECTION_MATRIX = 0x0BA7,

            PROJECTION_STACK_DEPTH = 0x0BA4,

            READ_BUFFER = 0x0C02,

            RED_BIAS = 0x0D15,

            RED_BITS = 0x0D52,

            RED_SCALE = 0x0D14,

            RENDER_MODE = 0x0C40,

            RGBA_MODE = 0x0C31,

            SCISSOR_BOX = 0x0C10,

            SCISSOR_TEST = 0x0C11,

            SELECTION_BUFFER_POINTER = 0x0DF3,

            SELECTION_BUFFER_SIZE = 0x0DF4,

            SHADE_MODEL = 0x0B54,

            STENCIL_BITS = 0x0D57,

            STENCIL_CLEAR_VALUE = 0x0B91,

            STENCIL_FAIL = 0x0B94,

            STENCIL_FUNC = 0x0B92,

            STENCIL_PASS_DEPTH_FAIL = 0x0B95,

            STENCIL_PASS_DEPTH_PASS = 0x0B96,

            STENCIL_REF = 0x0B97,

            STENCIL_TEST = 0x0B90,

            STENCIL_VALUE_MASK = 0x0B93,

            STENCIL_WRITEMASK = 0x0B98,

            STEREO = 0x0C33,

            SUBPIXEL_BITS = 0x0D50,

            TEXTURE_1D = 0x0DE0,

            TEXTURE_2D = 0x0DE1,

            TEXTURE_GEN_Q = 0x0C63,

            TEXTURE_GEN_R = 0x0C62,

            TEXTURE_GEN_S = 0x0C60,

            TEXTURE_GEN_T = 0x0C61,

            TEXTURE_MATRIX = 0x0BA8,

            TEXTURE_STACK_DEPTH = 0x0BA5,

            UNPACK_ALIGNMENT = 0x0CF5,

            UNPACK_LSB_FIRST = 0x0CF1,

            UNPACK_ROW_LENGTH = 0x0CF2,

            UNPACK_SKIP_PIXELS = 0x0CF4,

            UNPACK_SKIP_ROWS = 0x0CF3,

            UNPACK_SWAP_BYTES = 0x0CF0,

            VIEWPORT = 0x0BA2,

            ZOOM_X = 0x0D16,

            ZOOM_Y = 0x0D17
        }

        #endregion

        #region HintMode enum


        /// <summary>
        /// This is the second argument of glHint. A hint only suggests a speed or quality
        /// preference, and the driver may ignore it.
        /// </summary>
        public enum HintMode: int
        {
            DONT_CARE = 0x1100,

            FASTEST = 0x1101,

            NICEST = 0x1102
        }

        #endregion

        #region MatrixMode enum


        /// <summary>
        /// glMatrixMode selects which stack later glLoadIdentity, glPushMatrix, glPopMatrix,
        /// glTranslatef, glRotatef, glScalef, glOrtho, glFrustum and gluPerspective calls change.
        /// The selection stays until the next glMatrixMode, which is why Resize, Ortho and
        /// Perspective each end by selecting MODELVIEW.
        /// </summary>
        public enum MatrixMode: int
        {
            MODELVIEW = 0x1700,

            PROJECTION = 0x1701,

            TEXTURE = 0x1702
        }

        #endregion

        #region ShadingModel enum


        /// <summary>
        /// FLAT colours a whole primitive with a single vertex's colour, while SMOOTH interpolates
        /// the vertex colours across it.
        /// </summary>
        public enum ShadingModel: int
        {
            FLAT = 0x1D00,

            SMOOTH = 0x1D01
        }

        #endregion


        #endregion

        #region OpenGL calls

        // WGL
        [DllImport("opengl32.dll")]
        public static extern IntPtr wglCreateContext(IntPtr hDc);
        /// <summary>
        /// wglMakeCurrent binds a context from wglCreateContext to a device context and to the
        /// calling thread. Every gl call below acts on that context, so this must run first, on the
        /// thread that draws. It returns 0 on failure. Passing IntPtr.Zero as hRc releases the
        /// current context, which is done before wglDeleteContext.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern int wglMakeCurrent(IntPtr hDc, IntPtr hRc);
        [DllImport("opengl32.dll")]
        public static extern IntPtr wglGetCurrentContext();
        /// <summary>
        /// After wglDeleteContext the handle is gone, so it must not be passed to wglMakeCurrent
        /// again.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern bool wglDeleteContext(IntPtr hRc);
        [DllImport("opengl32", SetLastError = true)]   //Wrapper to SwapBuffers, must use this (SwapBuffers inside OpenGL will not work)
        [System.Security.SuppressUnmanagedCodeSecurity()]
        public static extern int wglSwapBuffers(IntPtr hDc);
        // GDI pixel format
        [StructLayout(LayoutKind.Sequential)]
        public struct PIXELFORMATDESCRIPTOR
        {
            /// <summary>
            /// nSize must hold the size of this struct before ChoosePixelFormat reads it. That size
            /// is 40 bytes: 2+2+4 for the first three fields, 20 single bytes, then three 4-byte
            /// masks, with nVersion set to 1. Sequential layout keeps the field order the same as
            /// the Win32 PIXELFORMATDESCRIPTOR.
            /// </summary>
            public short nSize;
            public short nVersion;
            /// <summary>
            /// dwFlags combines the PFD_* bits with |. PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL |
            /// PFD_DOUBLEBUFFER = 0x4 | 0x20 | 0x1 = 0x25. Asking for a double-buffered format is
            /// what gives wglSwapBuffers a back buffer to present.
            /// </summary>
            public uint dwFlags;
            public byte iPixelType;
            public byte cColorBits;
            public byte cRedBits;
            public byte cRedShift;
            public byte cGreenBits;
            public byte cGreenShift;
            public byte cBlueBits;
            public byte cBlueShift;
            public byte cAlphaBits;
            public byte cAlphaShift;
            public byte cAccumBits;
            public byte cAccumRedBits;
            public byte cAccumGreenBits;
            public byte cAccumBlueBits;
            public byte cAccumAlphaBits;
            /// <summary>
            /// cDepthBits requests a depth buffer; without one, the DEPTH_TEST that Resize enables
            /// has nothing to compare against. ChoosePixelFormat returns the closest match it can,
            /// so the depth actually granted may differ from the request.
            /// </summary>
            public byte cDepthBits;
            public byte cStencilBits;
            public byte cAuxBuffers;
            public byte iLayerType;
            public byte bReserved;
            public uint dwLayerMask;
            public uint dwVisibleMask;
            public uint dwDamageMask;
        }
        public const uint PFD_DOUBLEBUFFER = 0x00000001;
        public const uint PFD_DRAW_TO_WINDOW = 0x00000004;
        public const uint PFD_SUPPORT_OPENGL = 0x00000020;
        /// <summary>
        /// PFD_TYPE_RGBA and PFD_MAIN_PLANE are both 0, so a zero-initialised descriptor already
        /// asks for an RGBA format on the main plane.
        /// </summary>
        public const byte PFD_TYPE_RGBA = 0;
        public const byte PFD_MAIN_PLANE = 0;
        /// <summary>
        /// ChoosePixelFormat returns a 1-based index of the closest format the device supports, or
        /// 0 on failure. It does not change the device context itself.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int ChoosePixelFormat(IntPtr hDc, ref PIXELFORMATDESCRIPTOR pfd);
        /// <summary>
        /// SetPixelFormat applies the chosen index. A window's pixel format can be set only once,
        /// and this must happen before wglCreateContext is called on that device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool SetPixelFormat(IntPtr hDc, int iPixelFormat, ref PIXELFORMATDESCRIPTOR pfd);
        // GL
        [DllImport("opengl32.dll")]
        public static extern void glDepthMask(bool flag);
        /// <summary>
        /// glEnable and glDisable take GetTarget, so a capability that is not listed in the enum
        /// has to be passed with a cast such as (GetTarget)value.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glDisable(GetTarget eTarget);
        [DllImport("opengl32.dll")]
        public static extern void glEnable(GetTarget eTarget);
        /// <summary>
        /// glClearDepth sets the value glClear writes into the depth buffer, clamped to 0..1. The
        /// default is 1, the far plane, so with LEQUAL any fragment in range passes against a
        /// freshly cleared buffer.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glClearDepth(double depth);
        [DllImport("opengl32.dll")]
        public static extern void glCullFace(CullFaceMode eFace);
        [DllImport("opengl32.dll")]
        public static extern void glBlendFunc(BlendingFactor eSrcFactor, BlendingFactor eDstFactor);
        [DllImport("opengl32.dll")]
        public static extern void glHint(GetTarget eTarget, HintMode eMode);
        [DllImport("opengl32.dll")]
        public static extern void glEnableClientState(ClientArrayType eArrayType);
        /// <summary>
        /// glViewport is protected, so code outside this class and its subclasses reaches it only
        /// through Resize.
        /// </summary>
        [DllImport("opengl32.dll")]
        protected static extern void glViewport(int x, int y, int nWidth, int nHeight);
        [DllImport("opengl32.dll")]
        public static extern void glMatrixMode(MatrixMode eMatrixMode);
        /// <summary>
        /// glOrtho and glFrustum multiply the current matrix rather than replacing it, which is why
        /// Ortho calls glLoadIdentity first.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport("opengl32.dll")]
        public static extern void glFrustum(double left, double right, double bottom, double top, double znear, double zfar);
        /// <summary>
        /// glScalef and glTranslatef also multiply the current matrix, so the order of calls
        /// matters. Translating and then rotating spins an object in place at its new position,
        /// while rotating and then translating swings it around the origin.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glScalef(float x, float y, float z);
        [DllImport("opengl32.dll")]
        public static extern void glTranslatef(float x, float y, float z);
        /// <summary>
        /// The components are floats in 0..1, and the colour is only used at the next glClear.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glClearColor(float r, float g, float b, float a);
        [DllImport("opengl32.dll" )]
        public static extern void glLoadIdentity();
        [DllImport("opengl32.dll" )]
        public static extern void glFlush();
        /// <summary>
        /// glClear fills just the buffers whose bits are set in the mask, and the scissor test and
        /// write masks further limit what it touches.
        /// </summary>
        [DllImport("opengl32.dll" )]
        public static extern void glClear(AttribMask eMask);
        [DllImport("opengl32.dll" )]
        public static extern void glColor3f(float r, float g, float b);
        [DllImport("opengl32.dll" )]
        public static extern void glColor4f(float r, float g, float b, float a);
        [DllImport("opengl32.dll" )]
        public static extern void glVertex2d(double x, double y);
        [DllImport("opengl32.dll" )]
        public static extern void glVertex2f(float x,float y);
        [DllImport("opengl32.dll" )]
        public static extern void glVertex3f(float x, float y, float z);
        /// <summary>
        /// Between glBegin and glEnd only vertex-attribute calls such as glVertex*, glColor* and
        /// glTexCoord* belong. Most other gl calls there fail with an error. glColor* and
        /// glTexCoord* set current values that the next glVertex* captures, so they come before the
        /// vertex they belong to.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glBegin(BeginMode eMode);
        [DllImport("opengl32.dll")]
        public static extern void glEnd();
        [DllImport("opengl32.dll" )]
        public static extern void glDepthFunc(Function eFunction);
        /// <summary>
        /// gluPerspective comes from glu32.dll, not opengl32.dll. fovy is the vertical field of
        /// view in degrees, and near must be above zero. Depth precision falls as the far/near
        /// ratio grows; Resize uses 4000/1.
        /// </summary>
        [DllImport("glu32.dll" )]
        public static extern void gluPerspective(double fovy, double aspect, double near, double far);
        [DllImport("opengl32.dll")]
        public static extern void glShadeModel(ShadingModel eModel);
        /// <summary>
        /// glPushMatrix copies the top of the current stack, and glPopMatrix restores it. Each
        /// stack is only a few entries deep, so pushes and pops must balance for every matrix mode.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glPopMatrix();
        [DllImport("opengl32.dll")]
        public static extern void glPushMatrix();
        [DllImport("opengl32.dll")]
        public static extern void glFrontFace(FrontFaceDirection eFrontFace );
        /// <summary>
        /// Angles are in degrees, and the axis (x, y, z) does not need to be of unit length.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glRotated(double angle, double x, double y, double z );
        [DllImport("opengl32.dll")]
        public static extern void glRotatef(float angle, float x, float y, float z );
        /// <summary>
        /// The pointer-taking imports need an unsafe context at the call site, and the memory must
        /// stay pinned, through fixed or by being unmanaged, until the call returns. glTexImage2D
        /// takes IntPtr instead, which accepts BitmapData.Scan0 directly.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static unsafe extern void glTexImage1D(uint target, int level, uint internalformat, int width, int border, uint format, uint type, void* pixels);
        /// <summary>
        /// glTexImage2D reads width×height pixels from pixels, assuming each row is padded to
        /// GL_UNPACK_ALIGNMENT (4 by default). It copies them into the driver before returning, so
        /// the source buffer can be released afterwards. A zero pointer allocates the texture level
        /// without uploading anything.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glTexImage2D(uint target, int level, uint internalformat, int width, int height, int border, uint format, uint type, IntPtr pixels);
        [DllImport("opengl32.dll")]
        public static extern void glTexParameterf(uint target, uint pname, float param);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexParameterfv(uint target, uint pname, float *paramsx);
        [DllImport("opengl32.dll")]
        public static extern void glTexParameteri(uint target, uint pname, uint param);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexParameteriv(uint target, uint pname, uint *paramsx);
        /// <summary>
        /// The sub-image calls replace a region of an existing texture level without reallocating
        /// it. The region must lie inside the level created earlier by glTexImage1D/2D.
        /// </summary>
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexSubImage1D(uint target, int level, int xoffset, int width, uint format, uint type, void* pixels);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexSubImage2D(uint target, int level, int xoffset, int yoffset, int width, int height, uint format, uint type, void* pixels);
        /// <summary>
        /// Writes n unused texture names into the buffer. 0 is never returned, since it names the
        /// default texture.
        /// </summary>
        [DllImport("opengl32.dll")]
        public unsafe static extern void glGenTextures(int n, uint *textures);
        /// <summary>
        /// Binding a name that has not been bound before creates the texture object. Later
        /// glTexParameter* and glTexImage* calls on the same target then apply to it.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glBindTexture(uint target, uint texture);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord1d(double s);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord1dv(double *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord1f(float s);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord1fv(float *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord1i(int s);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord1iv(int *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord1s(short s);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord1sv(short *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord2d(double s, double t);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord2dv(double *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord2f(float s, float t);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord2fv(float *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord2i(int s, int t);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord2iv(int *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord2s(short s, short t);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord2sv(short *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord3d(double s, double t, double r);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord3dv(double *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord3f(float s, float t, float r);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord3fv(float *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord3i(int s, int t, int r);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord3iv(int *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord3s(short s, short t, short r);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord3sv(short *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord4d(double s, double t, double r, double q);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord4dv(double *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord4f(float s, float t, float r, float q);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord4fv(float *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord4i(int s, int t, int r, int q);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord4iv(int *v);
        [DllImport("opengl32.dll")]
        public static extern void glTexCoord4s(short s, short t, short r, short q);
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoord4sv(short *v);
        /// <summary>
        /// size is 1 to 4 components per vertex, and a stride of 0 means the data is tightly
        /// packed. The pointer is read when arrays are drawn, not at this call, so the memory must
        /// stay valid and pinned until that drawing is done.
        /// </summary>
        [DllImport("opengl32.dll")]
        public unsafe static extern void glTexCoordPointer(int size, uint type, int stride, void *pointer);
        /// <summary>
        /// Takes plain uint, so it pairs with the uint fields GL_FRONT_AND_BACK and GL_FILL rather
        /// than with the enums.
        /// </summary>
        [DllImport("opengl32.dll")]
        public static extern void glPolygonMode(uint face, uint mode);
        /// <summary>
        /// This managed overload lets callers pass an array. n must not exceed textures.Length,
        /// because the native side writes n entries without knowing the array size. fixed over a
        /// null or empty array yields a null pointer.
        /// </summary>
        public unsafe static void glGenTextures(int n, uint[] textures)
        {
            // fixed keeps the garbage collector from moving the array while the native call writes
            // into it. The pin ends once the statement completes.
            fixed (uint *p_textures = textures)
                glGenTextures(n, p_textures);
        }

        
        #endregion


        /// <summary>
        /// Needs a current context on the calling thread. Each call re-applies the whole fixed
        /// render state and clears the buffers, so it is called on every size change, including the
        /// first. It ends with both matrices reset.
        /// </summary>
        public static void Resize(int width, int height)
        {
            // Protect against divide by zero
            if(width <= 0) width = 1;
            // A minimised window reporting 0×0 becomes 1×1, giving an aspect of 1.0 instead of a
            // division of width by zero.
            if(height <= 0) height = 1;

            // Use the entire window for rendering
            glViewport( 0, 0, width, height);

            // Setup depth buffer
            glEnable(GetTarget.DEPTH_TEST);
            // Both calls only set state that is read at draw time, so their order relative to each
            // other does not matter.
            glDepthFunc(Function.LEQUAL);

            // Setup culling
            glEnable(GetTarget.CULL_FACE);
            glCullFace(CullFaceMode.BACK);
            // With CCW front faces and back faces culled, meshes must list each triangle's
            // vertices counter-clockwise as seen from the visible side, or they vanish.
            glFrontFace(FrontFaceDirection.CCW);

            // Clear screen
            glClearColor(0.0f, 0.0f, 0.0f, 0.0f);
            // The clear uses transparent black and covers both colour and depth, so the frame
            // after a resize starts blank.
            glClear(AttribMask.COLOR_BUFFER_BIT | AttribMask.DEPTH_BUFFER_BIT);

            // Smooth shading
            glShadeModel(ShadingModel.SMOOTH);

            // The projection is reset to identity first because gluPerspective multiplies onto
            // whatever is already there.
            glMatrixMode(MatrixMode.PROJECTION);
            glLoadIdentity();

            // For an 800×600 window the aspect is 800/600 ≈ 1.333, with a 90° vertical view.
            // Anything nearer than 1 unit or farther than 4000 units is clipped.
            gluPerspective(90, (double)width/(double)height, 1, 4000);
        
            // Leaves MODELVIEW selected and at identity, so the caller's camera and object
            // transforms start from scratch.
            glMatrixMode(MatrixMode.MODELVIEW);
            glLoadIdentity();		
        }

        /// <summary>
        /// The argument order is left, top, right, bottom, while glOrtho takes left, right, bottom,
        /// top; the value given as bottom lands on the lower window edge. Ortho(0, 600, 800, 0)
        /// maps x 0..800 left to right with y = 0 at the bottom. Ortho(0, 0, 800, 600) instead puts
        /// y = 0 at the top.
        /// </summary>
        public static void Ortho(int left, int top, int right, int bottom)
        {
            // switch to projection matrix
            glMatrixMode( MatrixMode.PROJECTION );
            // Pushing saves the perspective projection built by Resize so that Perspective can
            // restore it with one pop. The projection stack can be as short as two entries, so
            // calling Ortho twice without Perspective in between can overflow it.
            glPushMatrix();
            glLoadIdentity();

            // set origin to bottom left corner
            glOrtho(left, right, bottom, top, -1, 1);

            // switch to modelview matrix
            glMatrixMode(MatrixMode.MODELVIEW);
            // The modelview matrix is reset without being saved, so after Perspective the caller
            // must set up its 3D transforms again.
            glLoadIdentity();
        }

        /// <summary>
        /// Only valid after a matching Ortho. Without one, the pop has nothing above the base
        /// entry, GL records a stack underflow error, and the projection is left unchanged.
        /// </summary>
        public static void Perspective()
        {
            // switch to projection matrix
            glMatrixMode(MatrixMode.PROJECTION);
            // The pop brings back the projection saved by Ortho's push, discarding the
            // orthographic one.
            glPopMatrix(); 

            // switch to modelview matrix
            glMatrixMode(MatrixMode.MODELVIEW);
        }

        #region Texture Management
        /// <summary>
        /// Load a bitmap as an OpenGL texture
        /// </summary>
        /// <param name="texture">The name of the texture to be created</param>
        /// <param name="file">Location of the file to be loaded as a texture</param>
        public static void LoadTexture(uint texture, String file)
        {
            // Enabling 2D texturing is a side effect on the current context that stays on after
            // return and affects all later drawing.
            glEnable(GetTarget.TEXTURE_2D);
            // FromFile throws FileNotFoundException for a missing path and OutOfMemoryException
            // for a format GDI+ cannot read. as yields null for an Image that is not a Bitmap,
            // such as a metafile, and LockBits then throws NullReferenceException.
            Bitmap bitmap = Image.FromFile(file) as Bitmap;

            // Format24bppRgb makes GDI+ hand back any source as 3 bytes per pixel in B, G, R
            // order, dropping alpha, with rows padded to a multiple of 4 bytes. A 5-pixel row is
            // 15 bytes with a stride of 16. GL's default unpack alignment of 4 skips the same
            // padding, so the rows line up.
            BitmapData data = bitmap.LockBits(
                new Rectangle        (0,0,bitmap.Width,bitmap.Height),
                ImageLockMode.ReadOnly  ,
                PixelFormat.Format24bppRgb);
                // Wraps the value in a one-element array for the managed glGenTextures overload,
                // which overwrites element 0 with a generated name.
                uint[] textures = { texture };
                glGenTextures(1, textures);

                // Binds the value passed in as texture, so the texture object lives under that
                // name. Later glBindTexture(GL_TEXTURE_2D, texture) calls by callers select it.
                glBindTexture(GL_TEXTURE_2D, texture);
                // The default minification filter uses mipmaps, and only level 0 is uploaded here.
                // Without GL_LINEAR, the texture would be incomplete and would sample as if
                // texturing were off.
                glTexParameteri(GL_TEXTURE_2D, GL_TEXTURE_MIN_FILTER, GL_LINEAR);
                glTexParameteri(GL_TEXTURE_2D, GL_TEXTURE_MAG_FILTER, GL_LINEAR);

                // Uploads level 0 with no border as GL_RGB8, describing the source as BGR unsigned
                // bytes starting at Scan0. Before OpenGL 2.0, width and height have to be powers
                // of two, such as 256×128, unless the driver supports other sizes.
                glTexImage2D(GL_TEXTURE_2D, 0, GL_RGB8, bitmap.Width, bitmap.Height, 0, GL_BGR_EXT, GL_UNSIGNED_BYTE, data.Scan0);

                // Unlocking waits until after glTexImage2D because Scan0 is valid only while the
                // bits are locked. Dispose frees the GDI+ image and releases the file that
                // FromFile keeps open.
                bitmap.UnlockBits(data);
                bitmap.Dispose();
        }
        #endregion

    }
}
