// Programa.cs: the start. Loads "Menu" and reads commands until end of input or until the game quits.
using System;

public static class Programa
{
    public static void Main()
    {
        Hospedeiro hospedeiro = new Hospedeiro(Console.Out);
        Console.WriteLine(Hospedeiro.Comandos);
        string linha;
        while (!hospedeiro.terminou && (linha = Console.ReadLine()) != null)
        {
            try
            {
                hospedeiro.Executar(linha);
            }
            catch (Exception erro)
            {
                // As the engine logs a script's exception; the next command goes on.
                Console.Error.WriteLine($"{erro.GetType().Name}: {erro.Message}\n{erro.StackTrace}");
            }
        }
        if (hospedeiro.terminou)
            Console.WriteLine("the game quit");
    }
}
