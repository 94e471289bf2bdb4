/* Stand-in for Windows' Gdi32.dll, which this machine lacks: CreateRoundRectRgn and
   DeleteObject of its region only, built on libgdiplus (Mono's GDI+). The region it
   returns is a libgdiplus GpRegion, the handle that Mono's Region.FromHrgn takes and clones. */
typedef void GpPath;
typedef void GpRegion;
int GdipCreatePath(int fillMode, GpPath **path);
int GdipAddPathArcI(GpPath *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
int GdipClosePathFigure(GpPath *path);
int GdipCreateRegionPath(GpPath *path, GpRegion **region);
int GdipDeletePath(GpPath *path);
int GdipDeleteRegion(GpRegion *region);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int width, int height)
{
    GpPath *path = 0;
    GpRegion *region = 0;
    if (GdipCreatePath(0, &path) != 0)
        return 0;
    GdipAddPathArcI(path, left, top, width, height, 180, 90);
    GdipAddPathArcI(path, right - width, top, width, height, 270, 90);
    GdipAddPathArcI(path, right - width, bottom - height, width, height, 0, 90);
    GdipAddPathArcI(path, left, bottom - height, width, height, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

int DeleteObject(void *region)
{
    return GdipDeleteRegion(region) == 0;
}
