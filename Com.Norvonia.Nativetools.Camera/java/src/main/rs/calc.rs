/*
 * The preview-scale data of the camera toolkit, reflected into ScriptC_calc,
 * ScriptField_ScaleSurfaceParams and ScriptField_ScaleSurfaceResult: the view size, the size of the
 * content after rotation and whether it fills the screen, and the scale found for them. The binding
 * wraps only these two bound structs (bind_/get_), so the script holds no kernel or invokable.
 */
#pragma version(1)
#pragma rs java_package_name(com.norvonia.nativetools.camera)

typedef struct ScaleSurfaceParams {
    int width;
    int height;
    int mRotatedContentWidth;
    int mRotatedContentHeight;
    bool fuulScreen;    // spelled as the binding names it
} ScaleSurfaceParams_t;

typedef struct ScaleSurfaceResult {
    int scaleX;
    int scaleY;
} ScaleSurfaceResult_t;

ScaleSurfaceParams_t *scaleParams;
ScaleSurfaceResult_t *scaleResult;
