using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// 有关程序集的一般信息由以下
// 控制。更改这些特性值可修改
// 与程序集关联的信息。
[assembly: AssemblyTitle("SELLAVIA")]
[assembly: AssemblyDescription("параметрическое проектирование")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Образцовый центр")]
[assembly: AssemblyProduct("Графический интерфейс SELLAVIA")]
[assembly: AssemblyCopyright("Copyright ©  2018-2023")]
[assembly: AssemblyTrademark("© Все права защищены")]
[assembly: AssemblyCulture("")]

// 将 ComVisible 设置为 false 使此程序集中的类型
// 对 COM 组件不可见。如果需要从 COM 访问此程序集中的类型
// 则将该类型上的 ComVisible 特性设置为 true。
[assembly: ComVisible(false)]

// 如果此项目向 COM 公开，则下列 GUID 用于typelib ID
[assembly: Guid("988fe727-6d86-4119-b13a-c6068b9aa391")]

// 程序集的版本信息由下列四个值组成: 
//
//      主版本
//      次版本 
//      生成号
//      修订号
//
// 你可以指定所有值，也可以使用以下所示的 "*" 预置版本号和修订号。
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
