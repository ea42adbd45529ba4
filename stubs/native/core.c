/* Stand-in for the app's native core (the library that LogicCppInterface binds with
   DllImport("__Internal")). Built with gcc into lib__Internal.so next to the assemblies. */
void AppStart(void) {}
